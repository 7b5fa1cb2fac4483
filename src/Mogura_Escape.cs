/*
 * Each Zombie-tagged trigger moves this object's parent to points[next], starting at points[1] and
 * then alternating 0, 1, 0 and so on.
 */
using UnityEngine;

public class Mogura_Escape : MonoBehaviour
{

    public GameObject[] points;
    private int next;
    // Use this for initialization
    void Start()
    {
        next = 1;
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            transform.parent.transform.position = points[next].transform.position;
            next = next == 0 ? 1 : 0;
        }
    }
}
