/*
 * Loads the scene after the active one in build order, so the active scene must not be the last
 * one built.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TITLE : MonoBehaviour
{
    public void NextScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);           //シーン移動
    }
}
