using UnityEngine;

/// <summary>
/// Group size, updated each frame from the child count.
/// </summary>
public class Zombies : MonoBehaviour {
    int ZombiesLength;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        ZombiesLength = transform.childCount;
    }
    public int getZombiesLength() {
        return ZombiesLength;
    }
}
