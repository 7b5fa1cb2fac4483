/*
 * Drives the core horde loop through mouse clicks and drags. A drag box selects zombies and a
 * right click sends the selected ones. Touching humans either infects them, destroys the zombie or
 * makes the humans walk. Each fact builds its own objects, runs frames or seconds, and checks
 * selection, parents, positions, animator values and the enemy counter.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J1 to J4 and J26: selecting, sending and carrying, infecting, humans that flee or come.
public class HordeTests : StageTest
{
    [Fact]
    public void DragBoxSelectsTheZombiesItTouchesUntilTheNextPress()
    {
        Stage.Controls();
        var zombie = Stage.Zombie(-4, 0, 2);
        var far = Stage.Zombie(4, 0, 0);
        Engine.Frame();
        var unselected = zombie.GetComponent<SpriteRenderer>().color;
        // A press at -5, 1 dragged to -3, -1 gives a box centred at -4, 0 with y scale -2, because
        // the drag went downward.
        Input.mousePosition = Stage.Screen(-5, 1);
        Input.PressMouse(0);
        Engine.Frame();
        Input.mousePosition = Stage.Screen(-3, -1);
        Engine.Frame();
        var box = GameObject.FindGameObjectWithTag("Drag");
        Assert.Equal("GameController", box.transform.parent.name);
        AssertAt(-4, 0, box.transform);
        Assert.Equal(-2, box.transform.localScale.y, 0.01f);
        Input.ReleaseMouse(0);
        // On release the box is removed. Only the zombie under it is selected and moved under
        // Zombies, and far at 4, 0 is left alone.
        Engine.Frame();
        Assert.Null(GameObject.FindGameObjectWithTag("Drag"));
        Assert.True(zombie.getSelected() && !far.getSelected());
        Assert.Equal("Zombies", zombie.transform.parent.name);
        Assert.Equal(zombie.SelectedColor, zombie.GetComponent<SpriteRenderer>().color);
        Assert.Equal(3, zombie.getZombieLength());

        // A new drag over empty ground deselects: the zombie loses its parent and gets its old
        // colour back.
        Stage.DragBox(0, 4, 1, 3);
        Engine.Frame();
        Assert.False(zombie.getSelected() || far.getSelected());
        Assert.Null(zombie.transform.parent);
        Assert.Equal(unselected, zombie.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void RightClickSendsTheSelectedZombiesUntilNearOrAtAWall()
    {
        Stage.Controls();
        var walker = Stage.Zombie(-4, 0, 0);
        var stayer = Stage.Zombie(-4, 3, 0);
        Stage.Object("Wall", 3.5f, -3, "Wall", 1);
        Engine.Frame();
        Stage.DragBox(-5, 1, -3, -1);
        // Sent to 4, 0, the walker stops half a unit short at 3.5, 0, while the unselected zombie
        // at -4, 3 stays put.
        Stage.Click(4, 0, 1);
        Engine.Run(3);
        AssertAt(3.5f, 0, walker);
        var animator = walker.GetComponent<Animator>();
        // The animator keeps the last direction of travel, 1, 0 for moving right.
        Assert.Equal((1f, 0f), (animator.GetFloat("Direction_X"), animator.GetFloat("Direction_Y")));
        AssertAt(-4, 3, stayer);

        // A click beyond the wall at 3.5, -8 stops the walker at -2.5, half a unit above the wall
        // at -3.
        Stage.Click(3.5f, -8, 1);
        Engine.Run(3);
        AssertAt(3.5f, -2.5f, walker);
    }

    [Fact]
    public void ZombieAsLongAsTheHumanInfectsIt()
    {
        var counter = Stage.Counter(2, Stage.Controls().gameObject);
        var humans = Stage.Object("Humans");
        var human = Stage.Human(2, 0, counter, humans.transform);
        Stage.Human(2, 5, counter, humans.transform);
        var blood = human.greenBloodSprite.GetComponent<Animator>();
        var zombie = Stage.Zombie(-2, 0, 1);
        Engine.Frame();
        Stage.DragBox(-3, 1, -1, -1);
        Stage.Click(2, 0, 1);
        // Within 0.8 seconds the human is replaced by a Zombie clone at 2, 0 and its blood
        // animator plays BloodSplatter. The counter drops from 2 to 1, and the second human is
        // untouched.
        Engine.Run(0.8f);
        Assert.True(human == null && zombie != null);
        Assert.Equal("BloodSplatter", blood.playedState);
        Assert.Equal(1, counter.enemyCount);
        AssertAt(2, 0, GameObject.Find("Zombie(Clone)").transform);
        Assert.NotNull(GameObject.Find("KansenEffect(Clone)"));
        // The KansenEffect clone is gone 1.8 seconds later.
        Engine.Run(1.8f);
        Assert.Null(GameObject.Find("KansenEffect(Clone)"));
    }

    [Fact]
    public void ShorterZombieThatBumpsAHumanIsDestroyed()
    {
        var counter = Stage.Counter(1, Stage.Controls().gameObject);
        var human = Stage.Human(2, 0, counter);
        // The human has Power 2 and the zombie is made with 1, so the zombie is destroyed while
        // the human and the count stay.
        human.Power = 2;
        var zombie = Stage.Zombie(-2, 0, 1);
        Engine.Frame();
        zombie.transform.position = new Vector3(2, 0);
        Engine.Run(0.3f);
        Assert.True(zombie == null && human != null);
        Assert.Equal(1, counter.enemyCount);
    }

    [Fact]
    public void HumanHit1InfectsLikeItsTwin()
    {
        var counter = Stage.Counter(1, Stage.Controls().gameObject);
        var twin = Stage.Human(2, 0, counter);
        var g = Stage.Object("Human1", 2, 0, "Human", 1);
        // HumanHit1 takes every reference of an ordinary human. That human is then destroyed, so
        // only HumanHit1 stands at 2, 0.
        var human = g.AddComponent<HumanHit1>();
        (human.Zombie, human.enemyCounterObject, human.greenBloodSprite, human.kansenEffect) =
            (twin.Zombie, twin.enemyCounterObject, twin.greenBloodSprite, twin.kansenEffect);
        Object.Destroy(twin.gameObject);
        Engine.Frame();
        Stage.Zombie(2, 0, 1);
        Engine.Run(0.3f);
        Assert.True(human == null);
        Assert.Equal("BloodSplatter", twin.greenBloodSprite.GetComponent<Animator>().playedState);
        // The counter starts at 1 and reaches 0.
        Assert.Equal(0, counter.enemyCount);
    }

    [Fact]
    public void ZombieCarriesAnItemUntilDeselectedAndLetsAnotherTakeIt()
    {
        Stage.Controls();
        var first = Stage.Zombie(-4, 0, 0);
        var second = Stage.Zombie(-4, 4, 0);
        first.gameObject.AddComponent<ZombieItem>();
        second.gameObject.AddComponent<ZombieItem>();
        var item = Stage.Object("Item", 0, 0, "Item", 1, true).transform;
        Engine.Frame();
        Stage.DragBox(-5, 1, -3, -1);
        Stage.Click(0, 0, 1);
        // Sent onto the item at 0, 0, the first zombie picks it up as its child.
        Engine.Run(2);
        Assert.Equal(first.transform, item.parent);
        Stage.Click(0, -3, 1);
        Engine.Run(2);
        // Carried toward 0, -3, the item stays at the first zombie's position.
        Assert.True(item.position.y < -2);
        AssertAt(first.transform.position.x, first.transform.position.y, item);

        // The drag that selects the second zombie frees the item, which the second zombie then
        // collects on its way to 0, -3.
        Stage.DragBox(-5, 5, -3, 3);
        Assert.Null(item.parent);
        Stage.Click(0, -3, 1);
        Engine.Run(3);
        Assert.Equal(second.transform, item.parent);
    }

    [Fact]
    public void HumansFleeFromALongerZombieComeToAShorterOneAndStopWhenItIsGone()
    {
        Stage.Controls();
        var zombie = Stage.Zombie(0, 30, 1);
        // Builds a human with the given Power, an Animator, a 6 by 6 trigger collider and a
        // HumanMove at speed 2.
        HumanMove Walker(float x, int power)
        {
            var human = Stage.Human(x, 0, null);
            human.Power = power;
            human.gameObject.AddComponent<Animator>();
            var sense = human.gameObject.AddComponent<Collider2D>();
            (sense.size, sense.isTrigger) = (new Vector2(6, 6), true);
            var move = human.gameObject.AddComponent<HumanMove>();
            move.WalkSpeed = 2;
            return move;
        }
        var weak = Walker(3, 0);
        var strong = Walker(-3, 5);
        Engine.Frame();
        // The zombie is dropped at the origin, 3 from each human and inside both triggers.
        zombie.transform.position = new Vector3(0, 0);
        Engine.Run(0.5f);
        // The Power 0 human moves away past 3.5, and the Power 5 human moves closer past -2.5.
        Assert.True(weak.transform.position.x > 3.5f && strong.transform.position.x > -2.5f);
        Assert.Equal(-1, weak.GetComponent<Animator>().GetFloat("Direction_X"), 0.01f);
        Engine.Run(1);
        // Within another second the zombie is gone, and from then on the weak human stays where it
        // stopped.
        Assert.True(zombie == null);
        var stopped = weak.transform.position.x;
        Engine.Run(0.5f);
        Assert.Equal(stopped, weak.transform.position.x);
    }

    [Fact]
    public void PotTurnsTheFirstZombieIntoAWolfThatBringsTwoZombiesFromABrick()
    {
        Stage.Controls();
        var wolf = Stage.Prefab("WolfZombie", "Zombie", 1);
        wolf.AddComponent<WolfZombie>().Zombie = Stage.Prefab("Zombie", "Zombie");
        Stage.Object("Nabe", 0, 0, size: 1).AddComponent<Nabe>().WolfZombie = wolf;
        Stage.Object("Renga", 0, 5, "Renga", 1);
        var first = Stage.Zombie(0, 0, 0);
        Engine.Frame();
        // The first zombie into the pot is destroyed, and a WolfZombie clone takes its place.
        Assert.True(first == null);
        var second = Stage.Zombie(0, 0, 0);
        Engine.Run(0.3f);
        // A second zombie arriving afterwards survives, so only the first is changed.
        Assert.True(second != null);
        GameObject.Find("WolfZombie(Clone)").transform.position = new Vector3(0, 5);
        Engine.Frame();
        // The wolf moved onto the Renga spot leaves two Zombie clones.
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Zombie").Count(z => z.name == "Zombie(Clone)"));
    }
}
