/*
 * The first Candy-tagged trigger spawns kids[0] and kids[1] five units left of this object, one
 * two units above and one two units below. It then destroys every child of this object, and
 * droppedKids keeps this from happening again.
 */
using UnityEngine;

public class KidsGoToCandy : MonoBehaviour {

	public GameObject[] kids;
    private bool droppedKids;
	
    // Use this for initialization
	void Start () {
        droppedKids = false;
	}

    void OnTriggerEnter2D (Collider2D other) {
        if (!droppedKids && other.gameObject.tag == "Candy") {
            Instantiate(kids[0],new Vector2(gameObject.transform.position.x-5f, gameObject.transform.position.y+2f), gameObject.transform.rotation);
            Instantiate(kids[1],new Vector2(gameObject.transform.position.x-5f, gameObject.transform.position.y-2f), gameObject.transform.rotation);
            droppedKids = true;

            foreach (Transform child in gameObject.transform) {
                Destroy(child.gameObject);
            }
        }
    }
}
