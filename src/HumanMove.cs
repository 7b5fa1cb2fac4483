/*
 * Makes a human react to the last Zombie-tagged trigger it met. It flees when that zombie's length
 * is at least its own HumanHit length and approaches otherwise. Until a zombie is seen it stays
 * still, facing up.
 */
using UnityEngine;

public class HumanMove : MonoBehaviour
{
    public float WalkSpeed;
    GameObject Zombie;
    float Direction;
    Animator m_Anim;


    // Use this for initialization
    void Start()
    {
        Direction = 0;
        m_Anim = GetComponent<Animator>();

        m_Anim.SetFloat("Direction_X", 0);
        m_Anim.SetFloat("Direction_Y", 1);
    }

    // Update is called once per frame
    void Update()
    {
        if (Zombie != null)
        {
            Vector2 p = (Zombie.transform.position - transform.position).normalized;
            // Direction -1 turns the step toward the zombie into a step away from it, while the
            // animator still receives p, the vector toward the zombie.
            transform.Translate(new Vector2(p.x * WalkSpeed * Time.deltaTime * Direction, p.y * WalkSpeed * Time.deltaTime * Direction));

            m_Anim.SetFloat("Direction_X", p.x);
            m_Anim.SetFloat("Direction_Y", p.y);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (other.gameObject.tag)
        {
            case "Zombie":
                Zombie = other.gameObject;
                if (Zombie.GetComponent<ZombieSelected>().getZombieLength() >= GetComponent<HumanHit>().getHumanLength())
                {
                    Direction = -1;
                }
                else
                {
                    Direction = 1;
                }
                break;

        }
    }
}
