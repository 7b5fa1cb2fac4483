/*
 * Walks this object around its waypoints in an endless loop from point[0], feeding the step
 * direction to the animator's Direction_X and Direction_Y. Reaching the current waypoint's trigger
 * switches the target to the next one, wrapping to point[0] after the last.
 */
using UnityEngine;

public class Patrol : MonoBehaviour
{

    public float patrolspeed;
    public GameObject[] point;
    GameObject target;
    int next;
    bool patrol;
    Animator m_Anim;
    // Use this for initialization
    void Start()
    {
        next = 0;
        patrol = true;
        target = point[next];
        m_Anim = GetComponent<Animator>();

        m_Anim.SetFloat("Direction_X", 0);
        m_Anim.SetFloat("Direction_Y", 1);

    }

    // Update is called once per frame
    void Update()
    {
        if (patrol)
        {
            // Normalizing keeps the speed at patrolspeed units per second, whatever the distance
            // to the target.
            Vector2 p = (target.transform.position - transform.position).normalized;
            transform.Translate(new Vector2(p.x * patrolspeed * Time.deltaTime, p.y * patrolspeed * Time.deltaTime));

            m_Anim.SetFloat("Direction_X", p.x);
            m_Anim.SetFloat("Direction_Y", p.y);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject == point[next])
        {
            next++;
            if (next == point.Length)
            {
                next = 0;
            }
            target = point[next];
        }
    }
}
