/*
 * Turns on child objects of this transform, one per zombie counted in the forest group minus one,
 * and tallies how many it turned on.
 */
using UnityEngine;

public class HandSpotsCount : MonoBehaviour {

    public GameObject forestZombies;
    private int handCount;

	public void ChangeHandSpots() {
		for (int i=0; i < forestZombies.GetComponent<SceneZombieGroup>().getZombiesLength()-1; i++)
		{
			transform.GetChild(i).gameObject.SetActive(true);
			handCount ++;
		}
	}
	
	public int GetHandCount() {
		return handCount;
	}
}
