using UnityEngine;

/// <summary>
/// Zombie that ignores the collider of the object named Fence from the start.
/// </summary>
public class PoleVaultedPlayerZombie : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), GameObject.Find("Fence").gameObject.GetComponent<Collider2D>());
    }

    // Update is called once per frame
    void Update()
    {

    }
}
