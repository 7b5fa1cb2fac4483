/*
 * Splits a free-standing zombie in two. While this object has a parent, an entering object named
 * Zombie or Zombie(Clone) that has no parent is replaced by one RightZombie and one LeftZombie
 * spawned at its position.
 */
using UnityEngine;

public class Houchou : MonoBehaviour {

    public GameObject RightZombie;
    public GameObject LeftZombie;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (this.transform.parent != null)
        {
            if (other.gameObject.name == "Zombie" || other.gameObject.name =="Zombie(Clone)")
            {
                if (other.transform.parent == null)
                {
                    Instantiate(RightZombie, other.transform.position, Quaternion.identity);
                    Instantiate(LeftZombie, other.transform.position, Quaternion.identity);
                    Destroy(other.gameObject);
                }
            }
        }
    }
}
