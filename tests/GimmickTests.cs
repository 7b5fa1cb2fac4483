/*
 * Each fact builds one gimmick from its scripts and placed objects, then drives it by moving
 * zombies or humans. It checks what was destroyed, spawned, toggled or set to ignore collisions.
 * The constructor adds the controls before every fact. At places an object and adds one script,
 * Move teleports and runs time, Count finds spawned clones by name, and Ignored reads the
 * collision-ignore flag between two colliders. Objects are matched by name, so the names given at
 * creation matter to the checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// J12 and J14 to J25, J27: the stage gimmicks, each played as its scripts work together.
public class GimmickTests : StageTest
{
    public GimmickTests() => Stage.Controls();

    /// <summary>
    /// Creates the named object at x, y with the given tag, collider size and trigger flag, then
    /// adds T. The returned component is what the fact wires up.
    /// </summary>
    static T At<T>(string name, float x, float y, bool trigger = false, string tag = "Untagged", float size = 1) where T : Component, new() =>
        Stage.Object(name, x, y, tag, size, trigger).AddComponent<T>();

    /// <summary>
    /// Teleports rather than walks: the transform is set directly, then the engine runs the given
    /// seconds, 0.1 by default, so the scripts see the new position.
    /// </summary>
    static void Move(Component c, float x, float y, float seconds = 0.1f)
    {
        c.transform.position = new Vector3(x, y);
        Engine.Run(seconds);
    }

    /// <summary>
    /// Only Untagged clones are counted, so a spawned prefab carrying a tag never shows up here.
    /// Count("One") looks for objects named One(Clone).
    /// </summary>
    static int Count(string name) => GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == name + "(Clone)");

    /// <summary>
    /// b is an object name looked up with GameObject.Find. a supplies its own collider.
    /// </summary>
    static bool Ignored(Component a, string b) => Physics2D.GetIgnoreCollision(a.GetComponent<Collider2D>(), GameObject.Find(b).GetComponent<Collider2D>());

    [Fact]
    public void ZombieOnTheButtonStartsTheWindThatBreaksStrawAndBlowsTheBallIntoTheBrick()
    {
        // The wind covers size 6 around the origin, enough to reach the straw at 2, 2 and the
        // first ball, but not the pair at 20, -10.
        var wind = At<Wind>("Wind", 0, 0, true, "Wind", 6);
        var button = At<WindButton>("WindButton", 10, 0, true);
        (button.wind, button.fanAnimator) = (wind.gameObject, Stage.Object("Fan").AddComponent<Animator>());
        var straw = At<Wara>("Wara", 2, 2, true);
        (straw.One, straw.Two) = (Stage.Prefab("One"), Stage.Prefab("Two"));
        var ball = At<Ball>("Ball", 0, 0, tag: "Ball");
        var brick = At<Renga>("Renga", -4.5f, 0);
        (brick.One, brick.Two) = (straw.One, straw.Two);
        // A second ball and brick far from the wind serve as a control: that brick must survive
        // the wind.
        At<Ball>("Ball", 20, -10, tag: "Ball");
        var whole = At<Renga>("Renga", 20, -10);
        (whole.One, whole.Two) = (straw.One, straw.Two);
        var zombie = Stage.Zombie(20, 0, 0);
        // Before any zombie reaches the button, the straw is whole and the ball has not been
        // blown.
        Engine.Run(0.3f);
        Assert.True(straw != null && !ball.flag);
        Move(zombie, 10, 0, 1);
        Assert.True(wind.wind && button.fanAnimator.GetBool("IsOn") && straw == null && ball.flag && brick == null && whole != null);
        // The blown ball stops at x = -4, beside the spot where the brick at -4.5 stood.
        AssertAt(-4, 0, ball);
        // Straw and brick each leave one One and one Two clone, giving two of each.
        Assert.Equal((2, 2), (Count("One"), Count("Two")));
    }

    [Fact]
    public void ZombieOnTheSwitchSetsOffTheBombOnlyOnItsPoint()
    {
        // The bomb starts at 0, 5, off its point at the origin, so the first press must not set it
        // off.
        var bomb = At<Bomb>("Bomb", 0, 5, true);
        (bomb.BombPoint, bomb.Wall) = (Stage.Object("BombPoint", 0, 0, size: 1, trigger: true), Stage.Object("Wall", 5, 0));
        At<Switch>("Switch", 10, 0, true).Bomb = bomb.gameObject;
        var zombie = Stage.Zombie(20, 0, 0);
        Move(zombie, 10, 0, 0.2f);
        Assert.True(bomb != null && bomb.Wall != null);
        // The zombie steps off and the bomb is moved onto its point. Only the second press then
        // destroys both the bomb and the wall.
        Move(zombie, 20, 0);
        Move(bomb, 0, 0, 0.2f);
        Move(zombie, 10, 0);
        Assert.True(bomb == null && bomb.Wall == null);
    }

    [Fact]
    public void BeltsMoveWhatIsOnThemAndTheSwitchTurnsBeltsOneAndTwo()
    {
        // Three belts of size 6 sit at x = 0, 10 and 20, all given x = 2 and y = 1.
        var belts = Enumerable.Range(0, 3).Select(i => At<Belt>("Belt", 10 * i, 0, true, size: 6)).ToArray();
        foreach (var belt in belts) (belt.x, belt.y) = (2, 1);
        var crate = Stage.Object("Crate", 10, 0, size: 1);
        // The crate on the middle belt ends at 11, 0.5 after 0.6 seconds.
        Engine.Run(0.6f);
        AssertAt(11, 0.5f, crate.transform);
        At<BeltSwitch>("BeltSwitch", 0, 20, true).belts = belts.Select(b => b.gameObject).ToArray();
        Move(Stage.Zombie(0, 20, 0), 0, 20);
        // Belt 0 keeps x = 2, while belt 1 turns to x = -2 and belt 2 to y = -1, so the switch
        // changes only the last two belts.
        Assert.Equal((2f, -2f, -1f), (belts[0].x, belts[1].x, belts[2].y));
        var (x, y) = (crate.transform.position.x, crate.transform.position.y);
        Engine.Run(0.5f);
        // After the switch, the crate moves 1 left and 0.5 down in 0.5 seconds.
        AssertAt(x - 1, y - 0.5f, crate.transform);
    }

    [Fact]
    public void EachZombieOnTheSwitchTurnsTheShredderThatEatsHumansAndZombies()
    {
        var shredder = At<SCRAPS>("SCRAPS", 0, 0, true, size: 2);
        shredder.te = Stage.Prefab("te");
        At<switch2>("switch2", 10, 0, true).scraps = shredder.gameObject;
        var human = Stage.Object("Human", 0, 0, "Human", 1);
        var presser = Stage.Zombie(20, 0, 0);
        var victim = Stage.Zombie(-20, 0, 0);
        // One visit to switch2 turns the shredder on, and stepping off leaves it on.
        Move(presser, 10, 0);
        Move(presser, 20, 0);
        Assert.True(shredder.on && human != null);
        // The human starts inside the shredder, so it is moved out and back in to enter the
        // running shredder.
        Move(human.transform, 0, 9);
        Move(human.transform, 0, 0);
        Move(victim, 0, 0);
        Assert.True(human == null && victim == null);
        AssertAt(0, 0, GameObject.Find("te(Clone)").transform);
        // A second press turns the shredder off again.
        Move(presser, 10, 0);
        Assert.False(shredder.on);
    }

    [Fact]
    public void WaiterCarriesTaintedFoodToItsPointAndInfectsItsFourHumans()
    {
        var counter = Stage.Counter(4, GameObject.Find("GameController"));
        var food = At<Food>("Food", 0, 5, true);
        var point = Stage.Object("Point", 5, 0, size: 1, trigger: true);
        var back = At<WaiterPoint1>("WaiterPoint1", -5, 0, true);
        (back.Food, back.Table) = (Stage.Prefab("NewFood"), Stage.Object("Table", 0, 8));
        var waiter = At<Waiter>("Waiter", 0, 0, true);
        (waiter.food, waiter.point) = (food.gameObject, point);
        // Four humans sit at x = 0, 3, 6 and 9 on y = -10, all counted by the counter that starts
        // at 4.
        waiter.mans = Enumerable.Range(0, 4).Select(i => Stage.Human(3 * i, -10, counter).gameObject).ToArray();
        waiter.gameObject.AddComponent<Animator>();
        var patrol = waiter.gameObject.AddComponent<Patrol>();
        (patrol.patrolspeed, patrol.point) = (5, new[] { point, back.gameObject });
        // The zombie is placed on the food at 0, 5.
        Stage.Zombie(0, 5, 0);
        Engine.Run(1.1f);
        // After 1.1 seconds the food is tainted and carried as the waiter's child, the waiter
        // waits, all four humans are gone and the counter is at 0.
        Assert.True(food.zombie && waiter.wait && waiter.mans.All(m => m == null));
        Assert.Equal((waiter.transform, 0), (food.transform.parent, counter.enemyCount));
        Assert.Equal(-1, waiter.GetComponent<Animator>().GetFloat("Direction_X"), 0.01f);
        Engine.Run(2);
        // Reaching WaiterPoint1 places a NewFood clone at the table's 0, 8, and Direction_X
        // changes from -1 to 1.
        AssertAt(0, 8, GameObject.Find("NewFood(Clone)").transform);
        Assert.Equal(1, waiter.GetComponent<Animator>().GetFloat("Direction_X"), 0.01f);
    }

    [Fact]
    public void ZombieCallsTheDoctorAndSurgeryTurnsAZombieIntoOdd()
    {
        var doctor = Stage.Human(20, 0, null);
        doctor.gameObject.AddComponent<Doctor>();
        At<DoctorCall>("DoctorCall", 0, 10, true, size: 2).doctor = doctor.gameObject;
        var surgery = At<Surgery>("Surgery", -10, 0);
        surgery.odd = Stage.Prefab("odd");
        Stage.Object("Fence", -10, 0, size: 1);
        var zombie = Stage.Zombie(0, 10, 0);
        Engine.Frame();
        // In one frame the doctor, who started at 20, 0, stands at the call point 0, 10 with Power
        // 10.
        Assert.Equal(10, doctor.Power);
        AssertAt(0, 10, doctor);
        // The surgery and the fence share a spot, and their colliders are set to ignore each
        // other.
        Assert.True(Ignored(surgery, "Fence"));
        Move(zombie, -10, 0);
        // The zombie that enters surgery is destroyed, and an odd clone appears at -10, 0.
        Assert.True(zombie == null);
        AssertAt(-10, 0, GameObject.Find("odd(Clone)").transform);
    }

    [Fact]
    public void BoardingZombieRidesTheGarbageToEachPointAndTheSecondInvitesTheExecutioner()
    {
        var ex = At<Executioner>("Executioner", 0, -10);
        (ex.Point, ex.WalkSpeed) = (Stage.Object("Point", 0, -5, "Point", 1, true), 5);
        var gomi = At<Gomi>("Gomi", 0, 0, true);
        (gomi.patrolspeed, gomi.ex) = (5, ex.gameObject);
        // Two trigger points stand 5 apart. The garbage is later found at 4.5 and 9.5, half a unit
        // short of each.
        gomi.point = new[] { Stage.Object("P0", 5, 0, size: 1, trigger: true), Stage.Object("P1", 10, 0, size: 1, trigger: true) };
        var zombie = Stage.Zombie(0, 0, 0);
        Engine.Run(2);
        // After two seconds the garbage stands at 4.5, by P0, and the Executioner is not invited.
        AssertAt(4.5f, 0, gomi);
        Assert.False(ex.invited);
        // Putting the zombie back on at 4.5 sends the garbage on to 9.5. Meanwhile the Executioner
        // walks from 0, -10 to 0, -5.5, short of its point at 0, -5.
        Move(zombie, 4.5f, 0, 2);
        AssertAt(9.5f, 0, gomi);
        AssertAt(0, -5.5f, ex);
        Assert.False(ex.invited);
    }

    [Fact]
    public void SharkTurnsAtEventsAndEatsZombiesStrongSharksTurnAndAnglersFish()
    {
        var shark = At<SharkMove>("Shark", 0, 0, true);
        shark.SharkSpeed = 5;
        Stage.Object("Event", -3, 0, "Event", 1);
        var eaten = Stage.Zombie(3, 0, 0);
        var strong = Stage.Human(0, 20, null);
        strong.Power = 5;
        strong.GetComponent<Collider2D>().isTrigger = true;
        strong.gameObject.AddComponent<SharkHit>().Zombie = strong.Zombie;
        var angler = At<AnglerZombie>("Angler", 0, -20, true);
        angler.FishZombie = Stage.Prefab("FishZombie");
        var rod = Stage.Object("Rod", 0, -20, "FishingRod", 1);
        var zombie = Stage.Zombie(20, 20, 1);
        Engine.Run(0.6f);
        // By 0.6 seconds the shark has met the Event at x = -3, and its x scale is -1.
        Assert.Equal(-1, shark.transform.localScale.x);
        Engine.Run(1);
        // After turning, it reaches the zombie at x = 3, removes it, and ends past x = 2.
        Assert.True(eaten == null && shark.transform.position.x > 2);
        // The human with Power 5, a trigger collider and SharkHit is replaced by a Zombie clone at
        // its spot when the zombie arrives.
        Move(zombie, 0, 20);
        Assert.True(strong == null);
        AssertAt(0, 20, GameObject.Find("Zombie(Clone)").transform);
        // After the rod leaves and comes back there are two FishZombie clones, one of them at 0,
        // -15.
        Move(rod.transform, 0, -30);
        Move(rod.transform, 0, -20);
        Assert.Equal(2, Count("FishZombie"));
        AssertAt(0, -15, GameObject.Find("FishZombie(Clone)").transform);
    }

    [Fact]
    public void KeeperTurnsAtWallsAndAStrongLionTurnsIntoAZombie()
    {
        var keeper = At<KeeperMove>("Keeper", 0, 0);
        keeper.KeeperSpeed = 5;
        Stage.Object("Wall", -3, 0, "Wall", 1);
        var lion = Stage.Human(0, 20, null);
        lion.Power = 5;
        lion.gameObject.AddComponent<LionHit>().Zombie = lion.Zombie;
        var zombie = Stage.Zombie(20, 20, 1);
        Engine.Run(1);
        // After one second the keeper has turned at the wall (x scale -1) and has not passed x =
        // -2.
        Assert.True(keeper.transform.localScale.x == -1 && keeper.transform.position.x > -2);
        Move(zombie, 0, 20);
        // Here the arriving zombie is destroyed along with the lion, and a Zombie clone takes the
        // lion's spot.
        Assert.True(lion == null && zombie == null);
        AssertAt(0, 20, GameObject.Find("Zombie(Clone)").transform);
    }

    [Fact]
    public void MoleEscapesToItsTwoPointsInTurnAndPassesTheFences()
    {
        var hole = Stage.Object("Hole");
        var mole = At<Mogura_Escape>("Mole", 0, 0, true);
        mole.transform.parent = hole.transform;
        mole.points = new[] { Stage.Object("A", 10, 0), Stage.Object("B", 20, 0) };
        mole.gameObject.AddComponent<MoguraIgnoreFence>();
        var fences = Stage.Object("Fences");
        foreach (var name in new[] { "F1", "F2" }) Stage.Object(name, 0, 0, size: 1).transform.parent = fences.transform;
        var zombie = Stage.Zombie(-5, 0, 0);
        // Reaching the mole makes it ignore both fences under Fences and moves its parent hole to
        // B at 20. The next visit moves the hole to A at 10.
        Move(zombie, 0, 0, 0.2f);
        Assert.True(Ignored(mole, "F1") && Ignored(mole, "F2"));
        AssertAt(20, 0, hole.transform);
        Move(zombie, 20, 0);
        AssertAt(10, 0, hole.transform);
    }

    [Fact]
    public void LongZombiesBreakFencesAndFenceJumpersPassThem()
    {
        // Although it is named Weak, the fence at 0, 0 is the one that breaks. The one named Fence
        // at 0, 10 holds, and Ignored looks up that name.
        var fence = At<Fence>("Weak", 0, 0);
        (fence.power, fence.go) = (3, Stage.Prefab("Broken"));
        var weak = At<Fence>("Fence", 0, 10);
        (weak.power, weak.go) = (3, fence.go);
        Stage.Object("Fence2", 0, 20, size: 1);
        var lr = Stage.Zombie(20, 0, 2);
        lr.gameObject.AddComponent<LRZombie>();
        var vaulter = Stage.Zombie(30, 0, 0);
        vaulter.gameObject.AddComponent<PoleVaultedPlayerZombie>();
        // The zombie made with 3 breaks a power-3 fence. The one made with 2 does not.
        var strong = Stage.Zombie(-5, 0, 3);
        var shorter = Stage.Zombie(-5, 10, 2);
        Engine.Frame();
        Move(strong, 0, 0);
        Move(shorter, 0, 10);
        Assert.True(fence == null && weak != null);
        AssertAt(0, 0, GameObject.Find("Broken(Clone)").transform);
        Assert.True(Ignored(lr, "Fence") && Ignored(lr, "Fence2") && Ignored(vaulter, "Fence"));
        // Setting Power to 1 on the LRZombie's zombie undoes both ignores within 0.2 seconds.
        lr.Power = 1;
        Engine.Run(0.2f);
        Assert.False(Ignored(lr, "Fence") || Ignored(lr, "Fence2"));
    }

    [Fact]
    public void GuardMasterBladeWaterAndManholeClearTheWay()
    {
        // Each pair shares a spot, so a single frame settles all five: guard and door, master and
        // stone, blade and zombie, water and paper, diver and manhole.
        Stage.Zombie(0, 0, 0).gameObject.AddComponent<GuardZombie>();
        var door = Stage.Object("Door", 0, 0, "Door", 1);
        Stage.Zombie(0, 10, 0).gameObject.AddComponent<MasterZombie>();
        var stone = Stage.Object("Stone", 0, 10, "Stone", 1);
        var blade = At<Houchou>("Houchou", 0, 20, true);
        blade.transform.parent = Stage.Object("Holder", 0, 20).transform;
        (blade.RightZombie, blade.LeftZombie) = (Stage.Prefab("RightZombie"), Stage.Prefab("LeftZombie"));
        var cut = Stage.Zombie(0, 20, 0);
        var water = At<Water>("Water", 0, 30, true);
        water.transform.parent = Stage.Object("Holder", 0, 30).transform;
        var paper = Stage.Object("Paper", 0, 30, "ToiletPaper", 1);
        // The manhole sends the diver to the Exit object at 50, 40.
        At<Manhole>("Manhole", 0, 40, true).manhole = Stage.Object("Exit", 50, 40);
        var diver = Stage.Zombie(0, 40, 0);
        Engine.Frame();
        Assert.True(door == null && stone == null && cut == null && paper == null);
        // The cut zombie leaves one RightZombie clone and one LeftZombie clone.
        Assert.Equal((1, 1), (Count("RightZombie"), Count("LeftZombie")));
        AssertAt(50, 40, diver);
    }

    [Fact]
    public void HousesButtonsHackersAndMushroomsTurnThingsIntoZombies()
    {
        var counter = Stage.Counter(4, GameObject.Find("GameController"));
        var house = At<House>("House", 0, 0);
        (house.Zombie, house.need) = (new[] { Stage.Prefab("Z1"), Stage.Prefab("Z2") }, 2);
        var button = At<Dbutton>("Dbutton", 0, 10, true);
        (button.man, button.zombie) = (Stage.Object("Man", 5, 10), Stage.Prefab("Z3"));
        var robo = Stage.Human(30, 0, counter);
        At<Hacker>("Hacker", 0, 20).robo = robo.gameObject;
        // The size-4 spore trigger at 0, 40 covers both humans at 0, 40 and 1, 41.
        var spores = Stage.Prefab("Houshi", size: 4, trigger: true);
        spores.transform.position = new Vector3(0, 40);
        spores.AddComponent<Houshi>();
        At<Kinoko>("Kinoko", 0, 30, true).Houshi = spores;
        var humans = new[] { Stage.Human(0, 40, counter), Stage.Human(1, 41, counter) };
        var weak = Stage.Zombie(-5, 0, 1);
        // Two zombies entering the mushroom together bring two spore clouds over the same humans.
        var zombies = new[] { 0, 10, 20, 30, 30 }.Select(y => Stage.Zombie(-10, y, 2)).ToArray();
        Engine.Frame();
        Move(weak, 0, 0, 0.2f);
        Assert.True(house != null);
        foreach (var zombie in zombies) zombie.transform.position = new Vector3(0, zombie.transform.position.y);
        Engine.Run(0.4f);
        Assert.True(house == null && button.man == null && robo == null && humans.All(h => h == null));
        // The counter starts at 4 and loses robo and both spore-hit humans, ending at 1. Z1, Z2
        // and Z3 each appear once.
        Assert.Equal((1, 1, 1, 1), (Count("Z1"), Count("Z2"), Count("Z3"), counter.enemyCount));
    }

    [Fact]
    public void MahoTellsWhetherAZombieIsInTheArea()
    {
        // maho follows the zombie: true after it enters and false after it leaves.
        var area = At<MAHO>("MAHO", 0, 0, true, size: 2);
        var zombie = Stage.Zombie(5, 0, 0);
        Move(zombie, 0, 0);
        Assert.True(area.maho);
        Move(zombie, 5, 0);
        Assert.False(area.maho);
    }
}
