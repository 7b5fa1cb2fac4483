using UnityEngine;

/// <summary>
/// Pot that turns the first zombie into a wolf zombie, once only.
/// </summary>
public class Nabe : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Cooking = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Zombie" && !Cooking)
        {
            Instantiate(WolfZombie, this.transform.position, Quaternion.identity);
            Destroy(other.gameObject);
            // After this, later zombies pass by unchanged.
            Cooking = true;
        }
    }
    public GameObject WolfZombie;
    bool Cooking;
}
