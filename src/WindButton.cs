using UnityEngine;

/// <summary>
/// A zombie starts the wind and the fan animation; nothing turns them off.
/// </summary>
public class WindButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            wind.GetComponent<Wind>().wind = true;
            fanAnimator.SetBool("IsOn", true);
        }
    }
    public GameObject wind;
    public Animator fanAnimator;

}
