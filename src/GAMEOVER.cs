using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each frame, loads the scene named by next once no object tagged "Zombie" is left.
/// </summary>
public class GAMEOVER : MonoBehaviour
{
    public string next;          // 遷移先のシーン名
    private GameObject[] tagObjects;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The tag search runs every frame, so its cost grows with the number of objects in the
        // scene.
        tagObjects = GameObject.FindGameObjectsWithTag("Zombie");
        if (tagObjects.Length == 0)
        {
            SceneManager.LoadScene(next);      // 次へ行こう
        }
    }
}
