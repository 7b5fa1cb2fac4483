/*
 * Walks this object back and forth along its local x axis, starting leftward. Hitting a
 * Wall-tagged object reverses the direction and mirrors the sprite by negating its x scale.
 */
using UnityEngine;

public class KeeperMove : MonoBehaviour
{
    public float KeeperSpeed;
    private int Direction;
    // Use this for initialization
    void Start()
    {
        Direction = -1;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(KeeperSpeed * Time.deltaTime * Direction, 0, 0);
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Wall")
        {
            Direction *= -1;
            transform.localScale = new Vector3(-1 * transform.localScale.x, 1, 1);
        }

    }
}
