using UnityEngine;


/// <summary>
/// Zombie type that destroys any door it bumps into.
/// </summary>
public class GuardZombie : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Door")
        {
            Destroy(other.gameObject);

        }
    }
}
