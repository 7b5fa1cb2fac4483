/*
 * The first zombie to collide with this house gets a candy spawned one unit to its right and
 * parented to it, so the candy moves with that zombie; later collisions do nothing.
 */
using UnityEngine;

public class CandyHouse : MonoBehaviour
{
    public GameObject candy;
    private bool gotCandy;

    // Start is called before the first frame update
    void Start()
    {
        gotCandy = false;
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (gotCandy == false && other.gameObject.tag == "Zombie")
        {
            GameObject newCandy = Instantiate(candy, new Vector2(other.transform.position.x + 1, other.transform.position.y), other.transform.rotation);
            newCandy.transform.parent = other.transform;
            gotCandy = true;
        }
    }
}
