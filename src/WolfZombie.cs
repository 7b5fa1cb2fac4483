using UnityEngine;

/// <summary>
/// Spawns two zombies each time it bumps a brick ("Renga") while Flag is set; the flag is never cleared.
/// </summary>
public class WolfZombie : MonoBehaviour {

    
    public GameObject Zombie;
    bool Flag;
	// Use this for initialization
	void Start () {
        Flag = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Renga" && Flag)
        {
            Instantiate(Zombie, this.transform.position, Quaternion.identity);
            Instantiate(Zombie, this.transform.position, Quaternion.identity);

        }
    }
}
