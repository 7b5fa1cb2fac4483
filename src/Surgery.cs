/*
 * At start, stops colliding with the object named Fence. After that, each Zombie-tagged object
 * that bumps into it is destroyed and the odd prefab appears at this object's position.
 */
using UnityEngine;

public class Surgery : MonoBehaviour {

    public GameObject odd;
	// Use this for initialization
	void Start () {
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence").gameObject.GetComponent<Collider2D>());

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            Instantiate(odd, this.transform.position, Quaternion.identity);
             Destroy(other.gameObject);
        }
    }

}
