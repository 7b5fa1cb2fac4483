using UnityEngine;

/// <summary>
/// Touching this object with a zombie infects the linked robo through its HumanHit.
/// </summary>
public class Hacker : MonoBehaviour {
    public GameObject robo;
    public GameObject robozombie;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            robo.GetComponent<HumanHit>().getZombie();
        }
    }
}
