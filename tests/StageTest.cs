using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The stand-in's state is static: each test starts from an empty engine.
public abstract class StageTest
{
    protected StageTest() => Engine.Reset();

    protected static void AssertAt(float x, float y, Component c)
    {
        Assert.Equal(x, c.transform.position.x, 0.01f);
        Assert.Equal(y, c.transform.position.y, 0.01f);
    }

    // A canvas with its sound, whose bubble prefab holds a Text.
    protected static DialogueTrigger Canvas()
    {
        var canvas = Stage.Object("Canvas");
        canvas.AddComponent<AudioSource>();
        var dialogue = canvas.AddComponent<DialogueTrigger>();
        dialogue.initialHeight = 100;
        dialogue.fukiPrefab = Stage.Prefab("Fukidashi");
        Stage.Object("Text").AddComponent<UnityEngine.UI.Text>().transform.parent = dialogue.fukiPrefab.transform;
        return dialogue;
    }

    protected static float Height(string flag) => GameObject.Find(flag + "fukidashi").transform.position.y;
}
