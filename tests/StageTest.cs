using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The stand-in's state is static: each test starts from an empty engine.
public abstract class StageTest
{
    protected StageTest() => Engine.Reset();

    protected static void Click(float x, float y, int button)
    {
        Input.mousePosition = Stage.Screen(x, y);
        Input.PressMouse(button);
        Input.ReleaseMouse(button);
        Engine.Frame();
    }

    protected static void AssertAt(float x, float y, Component c)
    {
        Assert.Equal(x, c.transform.position.x, 0.01f);
        Assert.Equal(y, c.transform.position.y, 0.01f);
    }

    // A left drag from one world point to another, one frame a step.
    protected static void DragBox(float x0, float y0, float x1, float y1)
    {
        Input.mousePosition = Stage.Screen(x0, y0);
        Input.PressMouse(0);
        Engine.Frame();
        Input.mousePosition = Stage.Screen(x1, y1);
        Engine.Frame();
        Input.ReleaseMouse(0);
        Engine.Frame();
    }
}
