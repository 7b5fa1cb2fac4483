/*
 * The first Zombie-tagged collider to enter spawns a zombieHand at that zombie's position and
 * rotation, then this object destroys itself.
 */
using UnityEngine;

public class DropHand : MonoBehaviour
{
    public GameObject zombieHand;
    private bool droppedHand;

    void Start()
    {
        droppedHand = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (droppedHand == false && other.gameObject.tag == "Zombie")
        {
            Instantiate(zombieHand, other.transform.position, other.transform.rotation);
            droppedHand = true;
            Destroy(this.gameObject);
        }
    }
}
