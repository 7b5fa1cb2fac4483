/*
 * Moves this object toward a chain of waypoints one leg at a time. It sits still until a
 * Zombie-tagged collider touches it, walks to the current waypoint, then advances the index and
 * stops again. Touching the second waypoint also sets the invited flag on the Executioner
 * component found on ex.
 */
using UnityEngine;

public class Gomi : MonoBehaviour
{

    public float patrolspeed;
    public GameObject[] point;
    public GameObject target;
    public int next;
    public bool patrol;
    // Use this for initialization
    public GameObject ex;
    void Start()
    {
        next = 0;
        patrol = false;
        target = point[next];
    }

    // Update is called once per frame
    void Update()
    {
        if (patrol)
        {
            Vector2 p = (target.transform.position - transform.position).normalized;
            transform.Translate(new Vector2(p.x * patrolspeed * Time.deltaTime, p.y * patrolspeed * Time.deltaTime));


        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject == point[next])
        {
            // With three points, next runs 0, 1, 2 and then wraps back to 0.
            next++;
            if (next == point.Length)
            {
                next = 0;
            }
            target = point[next];
            patrol = false;
        }
        if (other.gameObject == point[1])
        {
            ex.GetComponent<Executioner>().invited = true;
        }
        if (other.gameObject.tag == "Zombie")
        {

            patrol = true;
        }
    }
}
