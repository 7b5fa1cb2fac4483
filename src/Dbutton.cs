using UnityEngine;

/// <summary>
/// When a zombie enters, removes man and spawns zombie at this position.
/// </summary>
public class Dbutton : MonoBehaviour
{
    public GameObject man;
    public GameObject zombie;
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
            Destroy(man);
            // Each entry spawns another zombie; Destroy on a man already destroyed is ignored.
            Instantiate(zombie, this.transform.position, Quaternion.identity);
        }
    }
}
