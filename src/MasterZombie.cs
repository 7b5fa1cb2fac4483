using UnityEngine;

/// <summary>
/// Zombie type that destroys stones it touches.
/// </summary>
public class MasterZombie : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Stone")
        {
            Destroy(other.gameObject);
        }
    }
}
