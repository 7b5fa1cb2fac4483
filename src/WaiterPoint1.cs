using UnityEngine;

/// <summary>
/// Places a new food on the table when a waiting waiter arrives.
/// </summary>
public class WaiterPoint1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name=="Waiter"&&other.gameObject.GetComponent<Waiter>().wait)
        {
            Instantiate(this.Food,Table.transform.position,Quaternion.identity);
           
        }
    }

    public GameObject Food;
    public GameObject Table;
}
