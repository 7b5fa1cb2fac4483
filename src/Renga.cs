/*
 * Breaks into the One and Two prefabs at its position, then destroys itself. This happens when it
 * is hit by a Ball-tagged object whose Ball component has flag set.
 */
using UnityEngine;

public class Renga : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ball" && other.gameObject.GetComponent<Ball>().flag)
        {
            Instantiate(One, this.transform.position, Quaternion.identity);
            Instantiate(Two, this.transform.position, Quaternion.identity);
            Destroy(this.gameObject);


        }
    }
    public GameObject One;
    public GameObject Two;
}
