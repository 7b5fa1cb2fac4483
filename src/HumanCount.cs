/*
 * Keeps the on-screen count of humans left and ends the stage at zero. Each EnemyCountDown lowers
 * enemyCount and redraws the Text. At zero or below it shows the clear image, disables
 * ZombieSelect, and after 3.3 seconds loads the next scene in build order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HumanCount : MonoBehaviour {

    public int enemyCount;
    Text text;
    
    public GameObject stageClearImage;

    public GameObject gameController;
    // Use this for initialization
    void Start () {
        // Start must run before EnemyCountDown, since text is only fetched here.
        text = this.GetComponent<Text>();
        text.text = "残り" + enemyCount + "人！";
	}
    public void EnemyCountDown()
    {
        enemyCount--;
        text.text = "残り" + enemyCount + "人！";
        if (enemyCount <= 0)
        {
            StageClear();
        }
    }
    void StageClear() {
        stageClearImage.gameObject.SetActive(true);
        gameController.GetComponent<ZombieSelect>().enabled = false;
        StartCoroutine (WaitForIt());
    }
    IEnumerator WaitForIt() {
        yield return new WaitForSeconds (3.3f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
