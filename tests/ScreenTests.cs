/*
 * Checks the scripts that drive the screen: the enemy counter's text and stage clear, the
 * speech-bubble canvas and the scripts that show or hide bubbles, camera pan and zoom, game over,
 * and moving between scenes. Scene changes go through SceneManager, where a load waits for the end
 * of a frame. So each fact that loads a scene sets its build list first and runs a frame before
 * reading the active scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// J5 to J10: the counter, speech bubbles, the camera, game over, the title and the next stage.
public class ScreenTests : StageTest
{
    [Fact]
    public void CounterClearsTheStageWhenAHouseOfHumansIsDestroyed()
    {
        // Build order matters: Stage2 follows Stage1.
        SceneManager.SetBuildScenes("Stage1", "Stage2");
        var select = Stage.Controls();
        var counter = Stage.Counter(2, select.gameObject);
        var house = Stage.Object("House").AddComponent<House_1_2>();
        (house.enemyCounterObject, house.HumansInside) = (counter.gameObject, 2);
        Engine.Frame();
        // Destroying the house holding 2 humans takes the text from 残り2人！ to 残り0人！.
        Assert.Equal("残り2人！", counter.GetComponent<Text>().text);
        Object.Destroy(house.gameObject);
        Engine.Frame();
        Assert.Equal("残り0人！", counter.GetComponent<Text>().text);
        Assert.True(counter.stageClearImage.activeSelf && !select.enabled);
        // The next scene loads between 3.2 and 3.3 seconds after the clear.
        Engine.Run(3.2f);
        Assert.Equal("Stage1", SceneManager.GetActiveScene().name);
        Engine.Run(0.1f);
        Assert.Equal("Stage2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BubblesStackUpToThreeAndCloseTheGapWhenOneIsDeleted()
    {
        var canvas = Canvas();
        var add = Stage.Object("aButton").AddComponent<buttonAddDia>();
        (add.m_YourButton, add.canvas, add.flag, add.message) = (add.gameObject.AddComponent<Button>(), canvas.gameObject, "a", "はじめ");
        var delete = Stage.Object("bButton").AddComponent<buttonDelDia>();
        (delete.m_YourButton, delete.canvas, delete.flag) = (delete.gameObject.AddComponent<Button>(), canvas.gameObject, "b");
        Engine.Frame();
        // Clicking the add button creates afukidashi under the canvas at height 100, shows the
        // message and plays the canvas audio.
        add.m_YourButton.onClick.Invoke();
        var first = GameObject.Find("afukidashi");
        Assert.Equal((canvas.transform, 100f), (first.transform.parent, first.transform.position.y));
        Assert.Equal("はじめ", first.GetComponentInChildren<Text>().text);
        Assert.True(canvas.GetComponent<AudioSource>().isPlaying);
        canvas.TriggerDialogue("", "no flag");
        canvas.TriggerDialogue("b", "2");
        canvas.TriggerDialogue("c", "3");
        canvas.TriggerDialogue("d", "4");
        // Bubbles stack 130 apart. The newest sits at 100 and older ones are pushed to 230 and
        // 360. The fourth, d, is refused, so at most three show.
        Assert.Equal((360f, 230f, 100f), (Height("a"), Height("b"), Height("c")));
        Assert.False(canvas.SearchFlag("d"));

        // After one frame, deleting b lets a drop from 360 to 230. The unknown flag changes
        // nothing.
        delete.m_YourButton.onClick.Invoke();
        canvas.DeleteDialogue("unknown");
        Engine.Frame();
        Assert.Equal((230f, 100f), (Height("a"), Height("c")));
        Assert.True(canvas.SearchFlag("a") && !canvas.SearchFlag("b"));
        // d now fits as the third bubble and is deleted again, leaving a and c at 230 and 100.
        canvas.TriggerDialogue("d", "4");
        canvas.DeleteDialogue("d");
        Engine.Frame();
        Assert.Equal((230f, 100f), (Height("a"), Height("c")));
        canvas.DeleteAllDialogue();
        Engine.Frame();
        // DeleteAllDialogue leaves the canvas with no children after a frame.
        Assert.Equal(0, canvas.transform.childCount);
    }

    [Fact]
    public void StageShowsAndHidesEachBubbleOnce()
    {
        Stage.Controls();
        var canvas = Canvas();
        var zombie = Stage.Zombie(-4, 0, 0);
        // Adds a bubble script and sets its canvas and flag through dynamic, by field name.
        T On<T>(GameObject g, string flag) where T : Component, new()
        {
            var script = g.AddComponent<T>();
            (script as dynamic).canvas = canvas.gameObject;
            (script as dynamic).flag = flag;
            return script;
        }
        var area = On<Dialogue_Show_Location>(Stage.Object("Area", 0, 20, size: 2, trigger: true), "loc");
        (area.showDelayedText, area.DelayedTextWaitDelayeds, area.delayedTextFlag) = (true, 1, "late");
        On<Dialogue_Hide_Location>(Stage.Object("Exit", 0, 30, size: 2, trigger: true), "loc");
        var sign = Stage.Object("Sign", 30, 0);
        sign.AddComponent<SpriteRenderer>();
        On<Dialogue_Show_Seen>(sign, "seen");
        var far = Stage.Object("Far", 40, 0);
        far.AddComponent<SpriteRenderer>();
        On<Dialogue_Hide_Seen>(far, "late");
        On<Dialogue_Show_Select>(zombie.gameObject, "sel");
        On<Dialogue_Hide_Selected>(zombie.gameObject, "seen");
        var victim = Stage.Object("Victim");
        On<Dialogue_Show_Infection>(victim, "inf");
        On<Dialogue_Hide_Infection>(victim, "sel");
        var wall = Stage.Object("Wall", 0, -3);
        wall.AddComponent<SpriteRenderer>();
        On<Dialogue_Show_Wall>(wall, "wall").zombie = zombie.gameObject;
        On<Dialogue_Hide_Wall>(wall, "inf").zombie = zombie.gameObject;
        var camera = Camera.main.transform;
        void Check(params string[] up)
        {
            Assert.Equal(string.Join(",", up), string.Join(",", new[] { "loc", "late", "seen", "sel", "inf", "wall" }.Where(canvas.SearchFlag)));
            Assert.Equal(up.Length, canvas.transform.childCount);
        }

        Engine.Frame();
        // Entering, leaving and re-entering the area still shows loc just once.
        foreach (var y in new[] { 20f, 0f, 20f })
        {
            zombie.transform.position = new Vector3(0, y);
            Engine.Frame();
        }
        Check("loc");
        Engine.Run(1);
        Check("loc", "late");
        // The exit hides loc and leaves late.
        zombie.transform.position = new Vector3(0, 30);
        Engine.Frame();
        Check("late");
        // The camera over Far at 40 hides late. Moving it over Sign at 30 shows seen.
        camera.position = new Vector3(40, 0, -10);
        Engine.Frame();
        Check();
        camera.position = new Vector3(30, 0, -10);
        Engine.Frame();
        Check("seen");
        camera.position = new Vector3(0, 0, -10);
        zombie.transform.position = new Vector3(-4, 0);
        // Selecting the zombie shows sel and hides seen.
        Stage.DragBox(-5, 1, -3, -1);
        Check("sel");
        // Destroying the victim shows inf and hides sel within 0.2 seconds.
        Object.Destroy(victim);
        Engine.Run(0.2f);
        Check("inf");
        // With Power 5 and two frames, wall shows and inf is hidden.
        zombie.Power = 5;
        Engine.Frame();
        Engine.Frame();
        Check("wall");
    }

    [Fact]
    public void CameraPansWithWasdAndZoomsWithinItsLimits()
    {
        Stage.Controls();
        var camera = Camera.main;
        // One second of D and W, then half a second of A and S, leaves the camera at 5, 5.
        Input.SetKey(KeyCode.D, true);
        Input.SetKey(KeyCode.W, true);
        Engine.Run(1);
        Input.SetKey(KeyCode.D, false);
        Input.SetKey(KeyCode.W, false);
        Input.SetKey(KeyCode.A, true);
        Input.SetKey(KeyCode.S, true);
        Engine.Run(0.5f);
        AssertAt(5, 5, camera);
        // Scroll 1 gives size 4, scroll 5 stops at the lower limit 2, and scroll -20 stops at the
        // upper limit 10.
        Input.scroll = 1;
        Engine.Frame();
        Assert.Equal(4, camera.orthographicSize);
        Input.scroll = 5;
        Engine.Frame();
        Assert.Equal(2, camera.orthographicSize);
        Input.scroll = -20;
        Engine.Frame();
        Assert.Equal(10, camera.orthographicSize);
    }

    [Fact]
    public void GameOverFadesInItsButtonsWhenNoZombieIsLeft()
    {
        SceneManager.SetBuildScenes("Stage1", "Title", "Over");
        var select = Stage.Controls();
        var canvas = Canvas();
        canvas.TriggerDialogue("a", "1");
        var zombie = Stage.Zombie(0, 0, 0);
        var fade = Stage.Object("BlackFade");
        // BlackFade and both buttons start inactive, so the fact can see GameOverFade turn them
        // on.
        fade.SetActive(false);
        fade.AddComponent<Animator>();
        var fader = fade.AddComponent<GameOverFade>();
        (fader.canvas, fader.gameController) = (canvas.gameObject, select.gameObject);
        foreach (var name in new[] { "Restart", "Title" }) Stage.Object(name).transform.parent = fade.transform;
        fade.transform.GetChild(0).gameObject.SetActive(false);
        fade.transform.GetChild(1).gameObject.SetActive(false);
        var over = Stage.Object("GameOver").AddComponent<GameOver>();
        over.blackFade = fade;
        Engine.Run(1);
        // While a zombie exists, no fade happens during the first second.
        Assert.False(fade.activeSelf);
        Object.Destroy(zombie.gameObject);
        Engine.Run(0.2f);
        // With the last zombie gone, the fade plays FadeOut, the controls stop and bubble a is
        // removed.
        Assert.Equal("FadeOut", fade.GetComponent<Animator>().playedState);
        Assert.False(select.enabled || canvas.SearchFlag("a"));
        Engine.Run(0.9f);
        // The buttons turn on one frame after 1.1 seconds.
        Assert.False(fade.transform.GetChild(0).gameObject.activeSelf);
        Engine.Frame();
        Assert.True(fade.transform.GetChild(0).gameObject.activeSelf && fade.transform.GetChild(1).gameObject.activeSelf);
        // RestartGame leads to Title, build index 1, a frame later.
        over.RestartGame();
        Engine.Frame();
        Assert.Equal("Title", SceneManager.GetActiveScene().name);

        Stage.Controls();
        // GAMEOVER loads the scene named in next once no zombie is left.
        Stage.Object("GameOver").AddComponent<GAMEOVER>().next = "Over";
        zombie = Stage.Zombie(0, 0, 0);
        Engine.Run(0.5f);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
        Object.Destroy(zombie.gameObject);
        Engine.Run(0.2f);
        Assert.Equal("Over", SceneManager.GetActiveScene().name);
        var left = Stage.Object("Left");
        // RestartScene reloads Over: Left is gone and the active scene stays Over.
        Stage.Object("GameOver").AddComponent<GameOver>().RestartScene();
        Engine.Frame();
        Assert.True(left == null);
        Assert.Equal("Over", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TitleButtonLoadsTheNextSceneAndNextStageWaitsForTheLastHuman()
    {
        SceneManager.SetBuildScenes("Title", "Stage1", "Stage2");
        var button = Stage.Object("Start").AddComponent<Button>();
        button.onClick.AddListener(button.gameObject.AddComponent<TITLE>().NextScene);
        // Invoking the button runs TITLE.NextScene, which moves from Title to Stage1 after a
        // frame.
        button.onClick.Invoke();
        Engine.Frame();
        Assert.Equal("Stage1", SceneManager.GetActiveScene().name);

        var human = Stage.Object("Human", tag: "Human");
        // NextStage holds while the Human-tagged object exists and moves on within 0.2 seconds of
        // its removal.
        Stage.Object("Next").AddComponent<NextStage>().next = "Stage2";
        Engine.Run(0.5f);
        Assert.Equal("Stage1", SceneManager.GetActiveScene().name);
        Object.Destroy(human);
        Engine.Run(0.2f);
        Assert.Equal("Stage2", SceneManager.GetActiveScene().name);
        // On the last build scene, NextScene leaves the TITLE object in place and Stage2 active.
        var last = Stage.Object("Start").AddComponent<TITLE>();
        last.NextScene();
        Engine.Frame();
        Assert.True(last != null);
        Assert.Equal("Stage2", SceneManager.GetActiveScene().name);
    }
}
