/*
 * Compares the HumanHit length on this object with a bumping zombie's length. When this object's
 * length is strictly greater, it is replaced by the Zombie prefab at its position.
 */
using UnityEngine;

public class LionHit : MonoBehaviour {
    public GameObject Zombie;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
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
