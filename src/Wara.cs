/*
 * While a Wind-tagged trigger whose Wind flag is set overlaps this object, it splits into One and
 * Two at its position and destroys itself.
 */
using UnityEngine;

public class Wara : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Wind" && other.GetComponent<Wind>().wind)
        {
            Instantiate(One, this.transform.position, Quaternion.identity);
            Instantiate(Two, this.transform.position, Quaternion.identity);
            Destroy(this.gameObject);


        }
    }
    public GameObject One;
    public GameObject Two;
}
