using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Loads the named scene once no Human-tagged object remains.
/// </summary>
public class NextStage : MonoBehaviour {
    public string next;
    GameObject[] tagObjects;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Searches the scene every frame and logs the count.
        tagObjects = GameObject.FindGameObjectsWithTag("Human");
        Debug.Log(tagObjects.Length);
        if (tagObjects.Length==0 ){
            SceneManager.LoadScene(next);
        }
		
	}
}
