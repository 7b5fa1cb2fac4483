/*
 * Reaching point while food's Food component has zombie set makes wait true. The food is then
 * reparented to this object and placed on it, and the four humans in mans are turned into zombies
 * through HumanHit.getZombie.
 */
using UnityEngine;

public class Waiter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		wait=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject==point && food.GetComponent<Food>().zombie)
        {
            
            wait = true;
            food.transform.parent = this.transform;
            food.transform.position = this.transform.position;
            if (wait)
            {
                mans[0].GetComponent<HumanHit>().getZombie();
                mans[1].GetComponent<HumanHit>().getZombie();
                mans[2].GetComponent<HumanHit>().getZombie();
                mans[3].GetComponent<HumanHit>().getZombie();
            }
        }
        

        
    }
    public GameObject food;
    public GameObject point;

    public bool wait;
    /// <summary>
    /// Indexes 0 to 3 are all used, so every slot needs an object with HumanHit.
    /// </summary>
    public GameObject[] mans=new GameObject[4];


}
