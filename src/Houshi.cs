using UnityEngine;

/// <summary>
/// Spores that infect every human standing inside them, on each physics step.
/// </summary>
public class Houshi : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.gameObject.tag == "Human")
        {
            other.GetComponent<HumanHit>().getZombie();
        }
    }
}
