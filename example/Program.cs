// The start. Unity calls the scripts; here this program does Unity's part for one small stage:
// it builds the stage in code, then plays it with mouse input through the Unity stand-in.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        Engine.Reset();
        SceneManager.SetBuildScenes("Stage1", "Stage2");
        var controller = Stage.Controls();
        Stage.Zombie(-4, 0, 1);
        var counter = Stage.Counter(2, controller.gameObject);
        var humans = Stage.Object("Humans");
        Stage.Human(3, 2, counter, humans.transform);
        Stage.Human(3, -2, counter, humans.transform);
        Engine.Frame();
        Console.WriteLine("Stage " + SceneManager.GetActiveScene().name + ": " + counter.GetComponent<UnityEngine.UI.Text>().text);

        Stage.DragBox(-5, 1, -3, -1);
        var selected = GameObject.Find("Zombies").transform.Cast<Transform>().Select(t => t.name);
        Console.WriteLine("Selected: " + string.Join(", ", selected));

        foreach (var (x, y) in new[] { (3f, 2f), (3f, -2f) })
        {
            Console.WriteLine("Right click at (" + x + ", " + y + ")");
            var before = counter.enemyCount;
            Stage.Click(x, y, 1);
            for (int i = 0; i < 50 && counter.enemyCount == before; i++) Engine.Frame();
            Console.WriteLine("Infected: " + counter.GetComponent<UnityEngine.UI.Text>().text);
        }

        for (int i = 0; i < 50 && SceneManager.GetActiveScene().buildIndex == 0; i++) Engine.Frame();
        Console.WriteLine("Stage cleared; active scene: " + SceneManager.GetActiveScene().name);
    }
}
