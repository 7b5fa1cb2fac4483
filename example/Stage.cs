// Builds in code the objects that a stage scene would hold, with the real scripts of src/ on
// them: scenes and prefabs are not written. The example and the tests build their stages here.
using UnityEngine;
using UnityEngine.UI;

public static class Stage
{
    public static GameObject Object(string name, float x = 0, float y = 0, string tag = "Untagged", float size = 0, bool trigger = false)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y);
        if (size > 0)
        {
            var box = g.AddComponent<Collider2D>();
            box.size = new Vector2(size, size);
            box.isTrigger = trigger;
        }
        return g;
    }

    public static GameObject Prefab(string name, string tag = "Untagged", float size = 0, bool trigger = false) =>
        Engine.Prefab(Object(name, tag: tag, size: size, trigger: trigger));

    // The pixel at which the camera that Controls builds sees a world point.
    public static Vector3 Screen(float x, float y) => new Vector3(960 + 108 * x, 540 + 108 * y);

    // The main camera (CameraMove), the GameController (ZombieSelect with its Drag prefab) and
    // the object named "Zombies" that holds the selected zombies.
    public static ZombieSelect Controls()
    {
        var camera = Object("Main Camera", tag: "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        var move = camera.AddComponent<CameraMove>();
        move.CameraSpeed = 10;
        move.ZoomMin = 2;
        move.ZoomMax = 10;
        Object("Zombies").AddComponent<Zombies>();
        var drag = Prefab("Drag", "Drag", 1, true);
        drag.AddComponent<Drag>();
        var select = Object("GameController").AddComponent<ZombieSelect>();
        select.DragPrefab = drag;
        return select;
    }

    public static ZombieSelected Zombie(float x, float y, int power, string name = "Zombie")
    {
        var g = Object(name, x, y, "Zombie", 1);
        g.AddComponent<SpriteRenderer>();
        g.AddComponent<Animator>();
        var zombie = g.AddComponent<ZombieSelected>();
        zombie.Power = power;
        zombie.WalkSpeed = 5;
        zombie.SelectedColor = new Color(1, 0, 0);
        zombie.particlePrefab = Prefab("Spark");
        return zombie;
    }

    // The "残りN人！" counter, with its hidden stage-clear image.
    public static HumanCount Counter(int humans, GameObject gameController)
    {
        var g = Object("Counter");
        g.AddComponent<Text>();
        var count = g.AddComponent<HumanCount>();
        count.enemyCount = humans;
        count.gameController = gameController;
        count.stageClearImage = Object("StageClear");
        count.stageClearImage.SetActive(false);
        return count;
    }

    public static HumanHit Human(float x, float y, HumanCount counter, Transform parent = null)
    {
        var g = Object("Human", tag: "Human", size: 1);
        g.transform.parent = parent;
        g.transform.position = new Vector3(x, y);
        var blood = Object("GreenBlood", x, y);
        blood.AddComponent<Animator>();
        var effect = Prefab("KansenEffect");
        effect.AddComponent<KansenEffect>();
        var human = g.AddComponent<HumanHit>();
        human.Zombie = Engine.Prefab(Zombie(0, 0, 0).gameObject);
        human.enemyCounterObject = counter?.gameObject;
        human.greenBloodSprite = blood;
        human.kansenEffect = effect;
        return human;
    }

    // A press and release of a mouse button at a world point, then one frame.
    public static void Click(float x, float y, int button)
    {
        Input.mousePosition = Screen(x, y);
        Input.PressMouse(button);
        Input.ReleaseMouse(button);
        Engine.Frame();
    }

    // A left drag from one world point to another, one frame a step.
    public static void DragBox(float x0, float y0, float x1, float y1)
    {
        Input.mousePosition = Screen(x0, y0);
        Input.PressMouse(0);
        Engine.Frame();
        Input.mousePosition = Screen(x1, y1);
        Engine.Frame();
        Input.ReleaseMouse(0);
        Engine.Frame();
    }
}
