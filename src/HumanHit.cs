using UnityEngine;

/// <summary>
/// Human that is infected when a big enough zombie group touches it.
/// </summary>
public class HumanHit : MonoBehaviour {
    public GameObject Zombie;
    int HumanLength;
    public int Power;
    public GameObject enemyCounterObject;
    public GameObject greenBloodSprite;
    public GameObject kansenEffect;
    bool infected;

    // Use this for initialization
    void Start () {
        // Strength is the parent's child count plus Power; Power alone for an unparented human.
        if (this.transform.parent != null)
        {
            HumanLength = this.transform.parent.childCount + Power;
        }
        else
        {
            HumanLength = Power;
        }
    }
    public void getZombie() {
        // Once per human: its destroy waits for the end of the frame, and spores or zombies may
        // call again before then.
        if (infected) {
            return;
        }
        infected = true;
        // Skips the blood animation if the sprite has no Animator.
        if(greenBloodSprite.GetComponent<Animator>()){
            greenBloodSprite.GetComponent<Animator>().Play("BloodSplatter");
        }
        Instantiate(kansenEffect, this.transform.position, this.transform.rotation);
        Instantiate(Zombie, this.transform.position, Quaternion.identity);
        // The counter must be reached for every infection or the stage never clears.
        enemyCounterObject.GetComponent<HumanCount>().EnemyCountDown();
        Destroy(gameObject);
    }
	// Update is called once per frame
	void Update () {
		
	}
    private void OnCollisionEnter2D(Collision2D other)
    {
        switch (other.gameObject.tag)
        {
            case "Zombie":
                // An equal size is enough to infect.
                if (HumanLength <= other.gameObject.GetComponent<ZombieSelected>().getZombieLength())
                {
                    getZombie();

                }
                break;

        }
    }
    public int getHumanLength() {
        return HumanLength;
    }
}
