using UnityEngine;

/// <summary>
/// Flag read by straw; it starts off.
/// </summary>
public class Wind : MonoBehaviour {

	// Use this for initialization
	void Start () {
        wind = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public bool wind;
}
