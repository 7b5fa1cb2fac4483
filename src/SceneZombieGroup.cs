/*
 * Reports the current number of direct children, recounted on each call.
 */
using UnityEngine;

public class SceneZombieGroup : MonoBehaviour {

    int ZombiesLength;
	
	public int getZombiesLength() {
		ZombiesLength = transform.childCount;
		return ZombiesLength;
	}
}
