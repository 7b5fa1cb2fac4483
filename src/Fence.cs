using UnityEngine;

/// <summary>
/// Breaks into go when a zombie whose length is at least power collides with it.
/// </summary>
public class Fence : MonoBehaviour
{
    public int power;
    public GameObject go;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D other) //衝突時
    {
        if(other.gameObject.tag == "Zombie")
        {
            // The colliding zombie must carry ZombieSelected.
            if (power <= other.gameObject.GetComponent<ZombieSelected>().getZombieLength())
            {
                Instantiate(go, transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }
        }
    }
}
