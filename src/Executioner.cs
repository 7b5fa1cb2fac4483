/*
 * After Invited is called, moves each frame toward Point at WalkSpeed units per second along the
 * normalized direction, and stops on touching any collider tagged Point, not only the assigned
 * Point object.
 */
using UnityEngine;

public class Executioner : MonoBehaviour
{
    //介助者の呼ばれたか、目的地、移動速度の管理
    public GameObject Point;
    public bool invited;
    public float WalkSpeed;
    
    void Start()
    {
        invited = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (invited)
        {
            //目的地に移動する
            Vector2 step = (Point.transform.position - transform.position).normalized;
            transform.Translate(new Vector2(step.x * WalkSpeed * Time.deltaTime, step.y * WalkSpeed * Time.deltaTime));
        }
    }

    public void Invited()
    {
        invited = true;
    }

    void OnTriggerEnter2D(Collider2D other)//目的地に到着したら移動を停止する
    {
        if (other.gameObject.tag == "Point")
        {
            invited = false;
        }
    }
}
