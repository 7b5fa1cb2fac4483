using UnityEngine;

/// <summary>
/// Destroys toilet paper only while it has a parent.
/// </summary>
public class Water : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (transform.parent != null && other.gameObject.tag == "ToiletPaper")
        {
            Destroy(other.gameObject);
        }
    }
}
