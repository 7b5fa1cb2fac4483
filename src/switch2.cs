/*
 * Each Zombie-tagged trigger flips the on flag of the SCRAPS component on scraps. One entry
 * enables it, the next disables it, and so on.
 */
using UnityEngine;

public class switch2 : MonoBehaviour {
    public GameObject scraps;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            if (scraps.GetComponent<SCRAPS>().on)
            {
                scraps.GetComponent<SCRAPS>().on = false;
            }
            else if (!scraps.GetComponent<SCRAPS>().on)
            {
                scraps.GetComponent<SCRAPS>().on = true;
            }
        }

    }
}
