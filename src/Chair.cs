using UnityEngine;

/// <summary>
/// Calls getZombieLength when a zombie enters while on is true, and the result is discarded.
/// </summary>
public class Chair : MonoBehaviour
{
    public bool on;

    // Start is called before the first frame update
    void Start()
    {
        on = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            if (on == true)
            {
                other.GetComponent<ZombieSelected>().getZombieLength();
            }
        }
    }
}
