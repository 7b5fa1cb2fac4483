/*
 * Runs two one-shot forest trips from this trigger: a Zombie-tagged collider starts the trip
 * toward the candy, and a Candy-tagged one starts the trip back. Each trip freezes the
 * Zombie-tagged objects and the GameController's ZombieSelect, fades out and waits 2.5 seconds. It
 * then lines the zombies up at sceneSpawnPoint and parents them and the main camera to moveGroup
 * while its animation plays. After 4.5 seconds, control returns. On the way back, unless handGroup
 * reports exactly 8 hands, the zombies are sent to lostPlace instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ForestScene : MonoBehaviour
{
    /// <summary>
    /// Each flag is set on its first entry and never reset, so each trip runs at most once per
    /// scene load.
    /// </summary>
    private bool enteredOnceRight;          // キャンディ先に行く
    private bool enteredOnceLeft;           // 帰り道

    private Animator fadeImageAnimator;
    public GameObject sceneSpawnPoint;
    public GameObject moveGroup;
    public GameObject handGroup;
    public GameObject lostPlace;

    private ZombieSelect selectScript;
    /// <summary>
    /// A snapshot of the Zombie-tagged objects at trip start; every later step moves and re-enables
    /// only this set, so zombies created after it are left out.
    /// </summary>
    private GameObject[] sceneZombies;

    // Start is called before the first frame update
    void Start()
    {
        enteredOnceRight = false;
        fadeImageAnimator = GameObject.FindGameObjectWithTag("FadeImage").GetComponent<Animator>();
        selectScript = GameObject.Find("GameController").GetComponent<ZombieSelect>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        //コントローラーで行動停止状態/最初に入ったゾンビをシーン上のゾンビに設定/フェード
        if (enteredOnceRight == false && other.gameObject.tag == "Zombie")
        {
            enteredOnceRight = true;
            sceneZombies = GameObject.FindGameObjectsWithTag("Zombie");   //この時点のシーンにいるゾンビを格納
            ForestSceneFade01();
        }
        if(enteredOnceLeft == false && other.gameObject.tag == "Candy")
        {
            enteredOnceLeft = true;
            sceneZombies = GameObject.FindGameObjectsWithTag("Zombie");   //この時点のシーンにいるゾンビを格納
            ForestSceneFade02();
        }
        
    }

    void ForestSceneFade01()
    {
        sceneZombies = GameObject.FindGameObjectsWithTag("Zombie");   //この時点のシーンにいるゾンビを格納
        for (int i = 0; i < sceneZombies.Length; i++)                 //チーム決定後、自由に動けなくする
        {
            // Disabling each ZombieSelected and the controller's ZombieSelect stops player control
            // during the transition; EndForestScene turns both back on.
            sceneZombies[i].GetComponent<ZombieSelected>().enabled = false;
        }
        selectScript.enabled = false;

        fadeImageAnimator.Play("FadeOut");
        StartCoroutine(SceneFadeWait01());
    }

    void StartForestScene01()
    {
        fadeImageAnimator.Play("FadeIn");
        //カメラ切り替え
        //最初に入ったゾンビについていくように設定
        //ゾンビを移動
        Camera.main.transform.position = new Vector3(-46.8f, 8.72f, -10f);
        // Parenting the camera to moveGroup makes it ride along with the group's animation until
        // EndForestScene sets the parent back to null.
        Camera.main.transform.parent = moveGroup.transform;
        for (int i = 0; i < sceneZombies.Length; i++)
        {
            // Spaces the zombies 3 units apart, to the right of the spawn point: index 0 at its x,
            // index 2 at x + 6.
            sceneZombies[i].transform.position = new Vector3((sceneSpawnPoint.transform.position.x) + (i * 3), sceneSpawnPoint.transform.position.y);
            sceneZombies[i].GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
            sceneZombies[i].GetComponent<ZombieSelected>().SetSelected(false);
            sceneZombies[i].GetComponent<ZombieSelected>().SetMove(false);
            // As children of moveGroup, the zombies are carried by the GoToCandy animation.
            sceneZombies[i].transform.SetParent(moveGroup.transform);
        }
        //進むアニメーション
        moveGroup.GetComponent<Animator>().Play("GoToCandy");
        //ハンドオブジェクトを移動させる
        handGroup.GetComponent<HandSpotsCount>().ChangeHandSpots();
        // After 4.5 seconds, EndForestScene unparents the zombies and camera and restores control.
        StartCoroutine(SceneEndWait());
    }

    void ForestSceneFade02()
    {
        sceneZombies = GameObject.FindGameObjectsWithTag("Zombie");   //この時点のシーンにいるゾンビを格納
        for (int i = 0; i < sceneZombies.Length; i++)                 //チーム決定後、自由に動けなくする
        {
            sceneZombies[i].GetComponent<ZombieSelected>().enabled = false;
        }
        selectScript.enabled = false;

        fadeImageAnimator.Play("FadeOut");
        StartCoroutine(SceneFadeWait02());
    }

    void StartForestScene02()
    {
        fadeImageAnimator.Play("FadeIn");
        //カメラ切り替え
        //最初に入ったゾンビについていくように設定
        //ゾンビを移動
        Camera.main.transform.position = new Vector3(-113.63f, 8.72f, -10f);
        Camera.main.transform.parent = moveGroup.transform;
        for (int i = 0; i < sceneZombies.Length; i++)
        {
            // This mirrors the first trip: zombies line up to the left, with index i at the spawn
            // point's x minus 3i.
            sceneZombies[i].transform.position = new Vector3((sceneSpawnPoint.transform.position.x) - (i * 3), sceneSpawnPoint.transform.position.y);
            sceneZombies[i].GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
            sceneZombies[i].GetComponent<ZombieSelected>().SetSelected(false);
            sceneZombies[i].GetComponent<ZombieSelected>().SetMove(false);
            sceneZombies[i].transform.SetParent(moveGroup.transform);
        }
        //進むアニメーション
        moveGroup.GetComponent<Animator>().Play("BackFromCandy");
        StartCoroutine(SceneEndWait());
    }

    //ハンドオブジェクトが8個出ていない場合の処理
    void LostInWoods()
    {
        for (int i = 0; i < sceneZombies.Length; i++)
        {
            // The camera position is set inside the loop, to the same value on every pass; with no
            // zombies, the camera is not moved.
            Camera.main.transform.position = lostPlace.transform.position;
            sceneZombies[i].transform.position = new Vector3(lostPlace.transform.position.x - (i * 3), lostPlace.transform.position.y);
            sceneZombies[i].GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
            sceneZombies[i].GetComponent<ZombieSelected>().SetSelected(false);
            sceneZombies[i].GetComponent<ZombieSelected>().SetMove(false);
        }

        fadeImageAnimator.Play("FadeIn");
        //閉じ込められるオブジェクトの場所に移動
        moveGroup.transform.position = lostPlace.transform.position;
        // Unlike the other paths, control returns at once, with no 4.5-second wait and no
        // moveGroup animation.
        EndForestScene();
    }

    //シーンを終了する
    void EndForestScene()
    {
        for (int i = 0; i < sceneZombies.Length; i++)
        {
            // Detaching each zombie before re-enabling it means later moves of moveGroup no longer
            // carry it.
            sceneZombies[i].transform.parent = null;
            sceneZombies[i].GetComponent<ZombieSelected>().enabled = true;
        }
        selectScript.enabled = true;
        Camera.main.transform.parent = null;
    }

    IEnumerator SceneFadeWait01()
    {
        yield return new WaitForSeconds(2.5f);
        StartForestScene01();
    }

    IEnumerator SceneFadeWait02()
    {
        yield return new WaitForSeconds(2.5f);
        if (handGroup.GetComponent<HandSpotsCount>().GetHandCount() == 8)
        {
            StartForestScene02();
        }
        else
        {
            LostInWoods();
        }
    }

    IEnumerator SceneEndWait()
    {
        yield return new WaitForSeconds(4.5f);
        EndForestScene();
    }
}
