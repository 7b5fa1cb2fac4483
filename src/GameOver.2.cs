/*
 * Each frame, activates blackFade once no Zombie-tagged object is left. RestartScene reloads the
 * active scene by name and RestartGame loads the scene named Title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public GameObject blackFade;

    // Update is called once per frame
    void Update()
    {
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("Zombie");

        if(zombies.Length <= 0)
        {
            blackFade.SetActive(true);
        }
    }

    public void RestartScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void RestartGame()
    {
        SceneManager.LoadScene("Title");
    }
}
