/*
 * Checks triggers rather than collisions. When this object's HumanHit length is strictly above an
 * entering zombie's length, this object is swapped for the Zombie prefab at its position.
 */
using UnityEngine;

public class SharkHit : MonoBehaviour {

    public GameObject Zombie;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (other.gameObject.tag)
        {
            case "Zombie":
                if (GetComponent<HumanHit>().getHumanLength() > other.gameObject.GetComponent<ZombieSelected>().getZombieLength())
                {
                    Instantiate(Zombie, this.transform.position, Quaternion.identity);
                    Destroy(gameObject);

                }
                break;

        }
    }
}
