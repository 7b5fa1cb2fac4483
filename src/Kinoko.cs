using UnityEngine;

/// <summary>
/// Mushroom that spawns spores every time a zombie enters it.
/// </summary>
public class Kinoko : MonoBehaviour {
    public GameObject Houshi;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Zombie")
        {
            Instantiate(Houshi);
        }
    }
}
