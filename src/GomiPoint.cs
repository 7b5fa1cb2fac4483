using UnityEngine;

/// <summary>
/// Waypoint marker; the trigger only filters for objects tagged Gomi.
/// </summary>
public class GomiPoint : MonoBehaviour {
    public GameObject Ex;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Gomi") 
        {
            
        }
    }

}
