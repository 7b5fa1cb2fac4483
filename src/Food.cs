using UnityEngine;

/// <summary>
/// Records that a zombie has touched it at least once.
/// </summary>
public class Food : MonoBehaviour
{
    public bool zombie;

    // Start is called before the first frame update
    void Start()
    {
        zombie = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            zombie = true;
        }
    }
}
