using UnityEngine;

/// <summary>
/// Reverses the direction of belts 1 and 2 each time a zombie enters.
/// </summary>
public class BeltSwitch : MonoBehaviour
{
    public GameObject[] belts;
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
            // Index 0 is never changed, and the array needs at least three entries or this throws.
            belts[1].GetComponent<Belt>().x *= -1;
            belts[1].GetComponent<Belt>().y *= -1;
            belts[2].GetComponent<Belt>().x *= -1;
            belts[2].GetComponent<Belt>().y *= -1;
        }
        
    }

}
