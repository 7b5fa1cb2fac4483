using UnityEngine;

/// <summary>
/// Spawns a FishZombie 5 units above itself each time an object tagged "FishingRod" enters.
/// </summary>
public class AnglerZombie : MonoBehaviour
{
    public GameObject FishZombie;  //生やしたいゾンビのプレハブを入れる

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)  //OnTriggerEnter2Dは、新たなColliderが接触したときに呼び出される関数
    {
        // Has no once-only guard, so every new entry of a rod spawns another zombie.
        if (other.gameObject.tag == "FishingRod")
        {
            Instantiate(FishZombie, transform.position + new Vector3(0, 5, 0), Quaternion.identity);
            Debug.Log("つれた");
        }
    }

}
