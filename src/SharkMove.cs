/*
 * Swims along its local x axis, starting leftward, and turns around with a mirrored x scale on
 * each Event-tagged trigger. Any Zombie-tagged object entering its trigger is destroyed.
 */
using UnityEngine;

public class SharkMove : MonoBehaviour
{
    public float SharkSpeed;
    private int Direction;
    // Use this for initialization
    void Start()
    {
        Direction = -1;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(SharkSpeed * Time.deltaTime * Direction, 0, 0);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Event")
        {
            Direction *= -1;
            transform.localScale = new Vector3(-1 * transform.localScale.x, 1, 1);
        }
        if (other.gameObject.tag == "Zombie")
        {
            Destroy(other.gameObject);
        }

    }
}
