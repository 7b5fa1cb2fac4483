/*
 * While on is true, a trigger destroys Human-tagged objects outright and turns Zombie-tagged
 * objects into the te prefab at this object's position. While on is false, the trigger does
 * nothing.
 */
using UnityEngine;

public class SCRAPS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		on = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (on)
        {
            if (other.gameObject.tag == "Human")
            {
                Destroy(other.gameObject);
            }
            if (other.gameObject.tag == "Zombie")
            {
                Instantiate(te, this.transform.position, Quaternion.identity);
                Destroy(other.gameObject);
            }

        }
    }
    public bool on;
    public GameObject te;
}
