/*
 * Each frame, lets this zombie pass through the objects named Fence and Fence2 when its
 * ZombieSelected length is 2 or more. When the length is below 2, the fences become solid to it
 * again.
 */
using UnityEngine;

public class LRZombie : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<ZombieSelected>().getZombieLength() >= 2)
        {
            // Both objects are looked up by name every frame, so they must exist in the scene.
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence").gameObject.GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence2").gameObject.GetComponent<Collider2D>());
        }
        else
        {
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence").gameObject.GetComponent<Collider2D>(), false);
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence2").gameObject.GetComponent<Collider2D>(), false);
        }
    }
}
