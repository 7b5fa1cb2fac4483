/*
 * Releases the prefabs in Zombie at this spot and then destroys this object. This happens when a
 * Zombie-tagged object bumps into it and that object's ZombieSelected length is at least need.
 */
using UnityEngine;

public class House : MonoBehaviour
{
    public GameObject[] Zombie;
    public int need;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Zombie" && other.gameObject.GetComponent<ZombieSelected>().getZombieLength() >= need)
        {
            for (int i = 0; i < Zombie.Length; i++)
            {
                Instantiate(Zombie[i], this.transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }


        }
    }
}
