/*
 * Turns a human into a zombie when a strong enough zombie bumps it. Start fixes HumanLength as the
 * parent's child count plus Power, or Power alone when the human has no parent. A Zombie-tagged
 * collision whose ZombieSelected length is at least that value calls getZombie.
 */
using UnityEngine;

public class HumanHit1 : MonoBehaviour {
    public GameObject Zombie;
    int HumanLength;
    public int Power;
    public GameObject enemyCounterObject;
    public GameObject greenBloodSprite;
    public GameObject kansenEffect;

    // Use this for initialization
    void Start () {
        if (this.transform.parent != null)
        {
            // A human whose parent has 3 children and whose Power is 1 gets HumanLength 4, so only
            // a zombie length of 4 or more converts it.
            HumanLength = this.transform.parent.childCount + Power;
        }
        else
        {
            HumanLength = Power;
        }
    }
    public void getZombie() {
        greenBloodSprite.GetComponent<Animator>().Play("BloodSplatter");
        Instantiate(kansenEffect, this.transform.position, this.transform.rotation);
        Instantiate(Zombie, this.transform.position, Quaternion.identity);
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
