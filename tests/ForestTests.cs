/*
 * Plays the forest scripts end to end. A zombie entering the forest trigger freezes every zombie
 * and the selection control, and the fade plays. The move group then carries the horde to the
 * spawn point and back. Candy dropped on the trigger starts the return trip. With eight active
 * hands the horde comes back in line, and with none it ends at the lost place. Woods builds the
 * shared scene, and each fact drives it by moving objects and running frames, then reads animator
 * states, parents and positions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J11: the forest trip, its hands, the candy house and the kids.
public class ForestTests : StageTest
{
    ZombieSelect select;
    GameObject fade, group;
    HandSpotsCount hands;

    /// <summary>
    /// Builds the forest scene and returns count zombies along y = -4 at x = -8 + 2i, so eight
    /// zombies run from -8 to 6. The fields keep the pieces the facts check.
    /// </summary>
    ZombieSelected[] Woods(int count)
    {
        select = Stage.Controls();
        fade = Stage.Object("Fade", tag: "FadeImage");
        fade.AddComponent<Animator>();
        group = Stage.Object("MoveGroup");
        group.AddComponent<Animator>();
        group.AddComponent<SceneZombieGroup>();
        hands = Stage.Object("Hands").AddComponent<HandSpotsCount>();
        hands.forestZombies = group;
        for (int i = 0; i < 8; i++) Stage.Object("Hand").transform.parent = hands.transform;
        // Every hand is switched off after parenting, so the later all-active check passes only if
        // the scene scripts turned them on.
        foreach (Transform hand in hands.transform) hand.gameObject.SetActive(false);
        // The trigger sits at x = 10 with size 2, away from every zombie, so nothing enters until
        // a fact moves a zombie there.
        var forest = Stage.Object("Forest", 10, 0, size: 2, trigger: true).AddComponent<ForestScene>();
        (forest.sceneSpawnPoint, forest.moveGroup, forest.handGroup, forest.lostPlace) =
            (Stage.Object("Spawn", 100, 0), group, hands.gameObject, Stage.Object("Lost", -200, 0));
        var zombies = Enumerable.Range(0, count).Select(i => Stage.Zombie(-8 + 2 * i, -4, 0)).ToArray();
        Engine.Frame();
        return zombies;
    }

    [Fact]
    public void FirstZombieInTakesTheHordeToTheCandyAndEightHandsLeadItBack()
    {
        var zombies = Woods(8);
        // Moving only the first zombie into the trigger is enough to freeze all eight and the
        // controls.
        zombies[0].transform.position = new Vector3(10, 0);
        Engine.Frame();
        Assert.True(zombies.All(z => !z.enabled) && !select.enabled);
        Assert.Equal("FadeOut", fade.GetComponent<Animator>().playedState);
        Engine.Run(2.5f);
        Assert.Equal("GoToCandy", group.GetComponent<Animator>().playedState);
        Assert.Equal(group.transform, Camera.main.transform.parent);
        // Zombie i is lined up at x = 100 + 3i from the spawn point at 100, so zombie 7 stands at
        // 121.
        for (int i = 0; i < 8; i++) AssertAt(100 + 3 * i, 0, zombies[i]);
        Assert.True(zombies.All(z => z.transform.parent == group.transform));
        Assert.Equal(8, hands.GetHandCount());
        Assert.True(hands.transform.Cast<Transform>().All(h => h.gameObject.activeSelf));
        // At 4.4 seconds the controls are still off. Release comes only on the next frame, when
        // the zombies leave the group and the camera loses its parent.
        Engine.Run(4.4f);
        Assert.False(select.enabled);
        Engine.Frame();
        Assert.True(zombies.All(z => z.enabled && z.transform.parent == null) && select.enabled);
        Assert.Null(Camera.main.transform.parent);

        // A Candy-tagged object on the trigger at x = 10 starts the way back, now with all eight
        // hands active.
        Stage.Object("Candy", 10, 0, "Candy", 1);
        Engine.Frame();
        Assert.True(zombies.All(z => !z.enabled) && !select.enabled);
        Engine.Run(2.5f);
        Assert.Equal("BackFromCandy", group.GetComponent<Animator>().playedState);
        // The line comes back reversed: zombie i at 100 - 3i, so zombie 7 ends at 79.
        for (int i = 0; i < 8; i++) AssertAt(100 - 3 * i, 0, zombies[i]);
    }

    [Fact]
    public void CandyWithoutEightHandsLosesTheHordeInTheWoods()
    {
        // With two zombies and no active hand, the same candy trip ends at the lost place at x =
        // -200.
        var zombies = Woods(2);
        Stage.Object("Candy", 10, 0, "Candy", 1);
        Engine.Frame();
        Engine.Run(2.5f);
        AssertAt(-200, 0, zombies[0]);
        // The second zombie trails the first by 3, as on the way in, and the camera and the group
        // both end at the lost place.
        AssertAt(-203, 0, zombies[1]);
        AssertAt(-200, 0, Camera.main);
        AssertAt(-200, 0, group.transform);
        Assert.True(zombies.All(z => z.enabled) && select.enabled);
        Assert.Equal("FadeIn", fade.GetComponent<Animator>().playedState);
    }

    [Fact]
    public void HandDropsOnceTheFirstZombieGetsCandyAndKidsComeForIt()
    {
        Stage.Controls();
        var drop = Stage.Object("DropHand", 0, 0, size: 2, trigger: true).AddComponent<DropHand>();
        drop.zombieHand = Stage.Prefab("ZombieHand");
        Stage.Object("CandyHouse", 0, 10, size: 1).AddComponent<CandyHouse>().candy = Stage.Prefab("Candy", "Candy", 1);
        var kids = Stage.Object("Kids", 0, 20, size: 2, trigger: true).AddComponent<KidsGoToCandy>();
        kids.kids = new[] { Stage.Prefab("Kid1"), Stage.Prefab("Kid2") };
        var gate = Stage.Object("Gate");
        gate.transform.parent = kids.transform;
        var first = Stage.Zombie(-0.5f, 0, 0);
        var second = Stage.Zombie(-5, 0, 0);
        Engine.Frame();
        // The hand is dropped at the first zombie's spot, -0.5, 0, and the DropHand object is
        // destroyed within that same frame.
        AssertAt(-0.5f, 0, GameObject.Find("ZombieHand(Clone)").transform);
        Assert.True(drop == null);

        // The first zombie reaches the candy house one frame before the second, so it owns the
        // only candy.
        first.transform.position = new Vector3(-0.5f, 10);
        Engine.Frame();
        second.transform.position = new Vector3(0.5f, 10);
        Engine.Frame();
        // Single() would throw if the second zombie's arrival had made another candy.
        var candy = GameObject.FindGameObjectsWithTag("Candy").Single();
        Assert.Equal(first.transform, candy.transform.parent);
        AssertAt(0.5f, 10, candy.transform);

        // Carrying the candy into the kids' trigger at 0, 20 brings both kids 5 to the left, one 2
        // above and one 2 below, and removes the Gate child.
        first.transform.position = new Vector3(-1, 20);
        Engine.Frame();
        AssertAt(-5, 22, GameObject.Find("Kid1(Clone)").transform);
        AssertAt(-5, 18, GameObject.Find("Kid2(Clone)").transform);
        Assert.True(gate == null);
    }
}
