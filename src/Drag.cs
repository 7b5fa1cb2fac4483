using UnityEngine;

/// <summary>
/// Reacts to zombie entry with an empty body, so it has no effect.
/// </summary>
public class Drag : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            
        }
    }
}
