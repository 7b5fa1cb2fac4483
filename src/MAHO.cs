using UnityEngine;

/// <summary>
/// Reports whether a zombie is inside the area.
/// </summary>
public class MAHO : MonoBehaviour {

	// Use this for initialization
	void Start () {
        maho = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            maho = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            // Any zombie leaving clears the flag, even if another is still inside.
            maho = false;
        }
    }
    public bool maho;
}
