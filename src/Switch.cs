using UnityEngine;

/// <summary>
/// Any zombie entering sets off the linked bomb.
/// </summary>
public class Switch : MonoBehaviour {

    public GameObject Bomb;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Zombie")
        {
            Bomb.GetComponent<Bomb>().Explosion();
        }
    }
}
