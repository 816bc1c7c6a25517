/*
 * Starts a level, feeds it scripted input through Run (waits in seconds, and drags and taps at
 * world points), then reads the game objects directly. The tests check how suns make quanta, how a
 * drag selects quanta and a tap sends them as a swarm, how attacks drain a sun, what a destroyed
 * sun leaves behind, and how the AI plays. Selected and Swarms read the state of one solar system,
 * given by its index. Most tests end by asserting Exceptions is empty, so anything collected there
 * during the frames fails the test even when every state check passes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Suns and quanta, the player's input, swarms and fights, the AI.</summary>
public class BattleTests : GameTest
{
    /// <summary>
    /// Counts, across the whole universe, the quanta of the given system whose selector is on. The
    /// tests use it to count quanta picked by a drag and not yet sent, which drops to 0 after a
    /// tap.
    /// </summary>
    private static int Selected(int system)
    {
        return Universe.GetComponentsInChildren<Quantum>().Count(q => q.GetSolarSystem() == System(system) && q.IsSelectorActive());
    }

    /// <summary>
    /// ToList takes a snapshot, so the list a test holds does not change when later frames add or
    /// remove swarms.
    /// </summary>
    private static List<Swarm> Swarms(int system)
    {
        return Universe.GetSwarms(System(system)).ToList();
    }

    [Fact]
    public void SunsMakeQuantaTheHomeSunStartsShieldedAndALoneWeakSunDies()
    {
        // In CANCER the home sun starts with one quantum in its shield and system 0's second sun
        // with none.
        PlayLevel(Common.Constellation.CANCER);
        Assert.Equal(1, Sun(0, 0).GetQuantumsInShield());
        Assert.Equal(0, Sun(0, 1).GetQuantumsInShield());

        // Adds a weak sun at (4, 2). After 12 seconds its core energy is 1, and 34 seconds later
        // it is gone, which leaves the system with its original 2 suns.
        GameObject weak = System(0).AddSun(false, false, new Vector2(4f, 2f), false);
        Run("wait 12");
        // By 12 seconds the home sun has at least 3 quanta in its core, and its shield quantum has
        // left the shield.
        Assert.True(Sun(0, 0).GetTotalQuantumsInCore() >= 3);
        Assert.Equal(0, Sun(0, 0).GetQuantumsInShield());
        Assert.Equal(1, weak.GetComponentInChildren<SunCore>().GetCoreEnergy());

        Run("wait 34");
        // Relies on UnityEngine.Object's overloaded equality, which reports a destroyed object as
        // equal to null.
        Assert.True(weak == null);
        Assert.Equal(2, System(0).GetNumberOfSuns());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ADragSelectsQuantaAndATapOnEmptySpaceFoundsASunWithThem()
    {
        PlayLevel(Common.Constellation.CANCER);
        // The 15-second wait lets the suns produce quanta, so that the drag box from (-1, -2) to
        // (1, 0) has quanta to select.
        Run("wait 15", "drag -1 -2 1 0");
        int selected = Selected(0);
        Assert.True(selected > 0);

        // A tap on empty space at (3, 1) founds a third sun exactly there. The selected quanta all
        // leave in one ADDSUN swarm, and the selection is cleared.
        Run("tap 3 1");
        Assert.Equal(3, System(0).GetNumberOfSuns());
        Swarm swarm = Assert.Single(Swarms(0));
        Assert.Equal(Common.TypeOfSwarm.ADDSUN, swarm.GetTypeOfSwarm());
        Assert.Equal(selected, swarm.GetTotalQuantums());
        Assert.Equal(new Vector2(3f, 1f), (Vector2)swarm.GetDestinationSun().transform.position);
        Assert.Equal(0, Selected(0));
    }

    [Fact]
    public void ATapOnAnEnemySunAttacksItAndOnAnOwnSunFeedsIt()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 15", "drag -1 -2 1 0", "tap -2 4");
        Swarm attack = Assert.Single(Swarms(0));
        Assert.Equal(Common.TypeOfSwarm.ATTACK, attack.GetTypeOfSwarm());
        // GetDestinationSun gives the sun's parent object, not its SunCore child, so the
        // expectation climbs from Sun(1, 0) to its parent.
        Assert.Equal(Sun(1, 0).gameObject.transform.parent.gameObject, attack.GetDestinationSun());

        Run("drag -1 0 1 2", "tap 0 -1");
        // Single with a predicate assumes exactly one swarm besides the attack, which is the feed
        // sent to system 0's sun with ID 1.
        Swarm feed = Swarms(0).Single(s => s != attack);
        Assert.Equal(Common.TypeOfSwarm.ADDSUN, feed.GetTypeOfSwarm());
        Assert.Equal(System(0).GetSunByID(1), feed.GetDestinationSun());
    }

    [Fact]
    public void ATapWithNothingSelectedDoesNothing()
    {
        PlayLevel(Common.Constellation.CANCER);
        // Taps on empty space and on an enemy sun, with nothing selected, neither found a sun nor
        // send a swarm.
        Run("wait 15", "tap 3 1", "tap -2 4");
        Assert.Equal(2, System(0).GetNumberOfSuns());
        Assert.Empty(Swarms(0));
    }

    [Fact]
    public void AtFiveSunsASixthIsRefusedWithTheMaxSunPanel()
    {
        PlayLevel(Common.Constellation.CANCER);
        // Three added suns bring system 0 to five, so the tap at (6, 0) is refused. The refusal
        // shows panelMaxSun, which hides again within 1.1 seconds.
        System(0).AddSun(false, true, new Vector2(3f, 1f), false);
        System(0).AddSun(false, true, new Vector2(3f, 4f), false);
        System(0).AddSun(false, true, new Vector2(-4f, 0f), false);
        Run("wait 15", "drag -1 -2 1 0", "tap 6 0");
        Assert.Equal(5, System(0).GetNumberOfSuns());
        Assert.True(Universe.panelMaxSun.activeSelf);
        Assert.Empty(Swarms(0));
        Run("wait 1.1");
        Assert.False(Universe.panelMaxSun.activeSelf);
    }

    [Fact]
    public void PointerEventsReachTheUniverseThroughTheSunsAndTheBackgroundAlone()
    {
        PlayLevel(Common.Constellation.CANCER);
        // With TouchCamera disabled, the same drag and taps still select, attack and found a sun,
        // so this input path does not need that component.
        Object.FindObjectOfType<TouchCamera>().enabled = false;
        Run("wait 15", "drag -1 -2 1 0");
        int selected = Selected(0);
        Assert.True(selected > 0);

        Run("tap -2 4");
        Swarm attack = Assert.Single(Swarms(0));
        Assert.Equal(Common.TypeOfSwarm.ATTACK, attack.GetTypeOfSwarm());
        Assert.Equal(selected, attack.GetTotalQuantums());

        Run("drag -1 0 1 2", "tap 3 1");
        Assert.Equal(3, System(0).GetNumberOfSuns());
    }

    [Fact]
    public void AnAttackWearsDownTheEnemyCoreAndItsQuantaGoBackToThePool()
    {
        PlayLevel(Common.Constellation.CANCER);
        // After 30 seconds a larger drag box gathers more than 20 quanta, which are sent against
        // system 2's sun at (-2, -4).
        Run("wait 30", "drag -1 -2 1 2", "tap -2 -4");
        Swarm attack = Assert.Single(Swarms(0));
        int sent = attack.GetTotalQuantums();
        int swarmId = attack.GetID();
        Assert.True(sent > 20);

        Run("wait 30");
        Assert.Empty(Swarms(0));
        Assert.True(System(2).attackCounter > 0);
        // After 30 more seconds the swarm is spent, system 2 has counted the attack, and its sun's
        // core energy is below the minimum a sun needs.
        Assert.True(Sun(2, 0).GetCoreEnergy() < Common.MINIMUM_QUANTUM_FOR_SUN_INT);

        // The spent swarm and quanta come out of the pool again, with their system and a new id.
        Run("drag -1 -2 1 2", "tap 3 1");
        Swarm next = Assert.Single(Swarms(0));
        // Assert.Same proves the same Swarm object was reused from the pool, while its ID differs
        // from the one it had before.
        Assert.Same(attack, next);
        Assert.NotEqual(swarmId, next.GetID());
        Assert.All(next.quantumsSwarm, q => Assert.Same(System(0), q.GetComponent<Quantum>().GetSolarSystem()));
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AnEmptySwarmGoesBackToThePoolEachTimeItIsUsed()
    {
        PlayLevel(Common.Constellation.CANCER);
        Assert.Equal(0, Sun(0, 1).GetTotalQuantumsInCore());
        for (int use = 0; use < 2; use++)
        {
            // Sun 1 of system 0 has an empty core, so the swarm it sends holds no quanta. It
            // leaves the list within 0.1 seconds, and the loop repeats this to show a pooled empty
            // swarm can be taken out and returned again.
            Universe.CreateSwarmFromSunToSun(Sun(0, 1), System(0).GetSunByID(0));
            Run("wait 0.1");
            Assert.Empty(Swarms(0));
        }
    }

    [Fact]
    public void AttacksTakeTheShieldThenTheCoreThenTheEnergy()
    {
        PlayLevel(Common.Constellation.CANCER);
        SunCore enemy = Sun(1, 0);
        Run("wait 7");
        // After 7 seconds the enemy's shield is already empty, so the attacks below start on its
        // core.
        Assert.Equal(0, enemy.GetQuantumsInShield());
        int core = enemy.GetTotalQuantumsInCore();
        Assert.True(core > 0);

        // Each attack removes one core quantum while the energy stays at 20. For example, with a
        // core of 5, five attacks empty the core and the sixth takes the energy from 20 to 19.
        for (int i = 0; i < core; i++)
        {
            enemy.SufferQuantumAttack(System(0));
        }
        Assert.Equal(0, enemy.GetTotalQuantumsInCore());
        Assert.Equal(20, enemy.GetCoreEnergy());
        enemy.SufferQuantumAttack(System(0));
        Assert.Equal(19, enemy.GetCoreEnergy());
    }

    [Fact]
    public void ADestroyedSunLeavesARewardSwarmAndABlackHoleThatSwallowsQuantaAndVanishes()
    {
        PlayLevel(Common.Constellation.CANCER);
        Run("wait 1");
        SunCore enemy = Sun(3, 0);
        Vector2 position = enemy.GetCurrentPosition();
        // Attacks the enemy until it reports itself destroyed, whatever its shield, core and
        // energy hold at that moment.
        while (!enemy.GetIsDestroyed())
        {
            enemy.SufferQuantumAttack(System(0));
        }
        // A short run lets the destruction take effect before the test checks that the object is
        // gone.
        Run("wait 0.1");
        Assert.True(enemy == null);

        Swarm reward = Assert.Single(Swarms(0));
        Assert.True(reward.IsGeneratedAsReward);
        // The reward swarm holds NUMBER_OF_QUANTUM_FOR_SUN_DESTROY quanta and is listed under
        // system 0, the system that made the attacks. The black hole sits at the destroyed sun's
        // position.
        Assert.Equal(Common.NUMBER_OF_QUANTUM_FOR_SUN_DESTROY, reward.GetTotalQuantums());
        SunCore hole = Assert.Single(Universe.GetBlackHoles());
        Assert.Equal(position, (Vector2)hole.GetCurrentPosition());

        // The orphan reward goes home to the player's nearest sun.
        Run("wait 1.1");
        Assert.Equal(Common.TypeOfSwarm.ADDSUN, reward.GetTypeOfSwarm());
        Assert.Equal(System(0).GetNearestSun(position), reward.GetDestinationSun());

        Run("wait 2");
        Assert.True(hole.BlackHoleIsActive);
        // Takes one new quantum of system 0 and moves it onto the active black hole. Within 0.3
        // seconds it is disposed and its object deactivated.
        Quantum passing = System(0).GetListOfNewQuantum(1)[0].GetComponent<Quantum>();
        passing.transform.position = position;
        Run("wait 0.3");
        Assert.True(passing.Disposed);
        Assert.False(passing.gameObject.activeSelf);

        // Waits the whole self-destruct delay plus 5 seconds of margin.
        Run("wait " + (Common.NUMBER_OF_SECOND_BEFORE_BLACK_HOLE_SELF_DESTRUCT + 5));
        Assert.True(hole == null);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void TheAIFoundsSunsFeedsThemAndAttacks()
    {
        PlayLevel(Common.Constellation.CANCER);
        bool founded = false, fed = false, attacked = false;
        // Polls each second for up to 150 seconds and stops early once all three behaviours have
        // been seen.
        for (int second = 0; second < 150 && !(founded && fed && attacked); second++)
        {
            Run("wait 1");
            foreach (SolarSystem ai in Object.FindObjectsOfType<SolarSystem>().Where(s => s.IsAIOwner))
            {
                founded |= ai.GetNumberOfSuns() > 1;
                foreach (Swarm swarm in Universe.GetSwarms(ai))
                {
                    // The target is null for a swarm with no destination. Otherwise it is the
                    // solar system that owns the destination's SunCore.
                    SolarSystem target = swarm.GetDestinationSun() == null ? null : swarm.GetDestinationSun().GetComponentInChildren<SunCore>().GetSolarSystem();
                    fed |= swarm.GetTypeOfSwarm() == Common.TypeOfSwarm.ADDSUN && target == ai;
                    attacked |= swarm.GetTypeOfSwarm() == Common.TypeOfSwarm.ATTACK && target != ai;
                }
            }
        }
        Assert.True(founded);
        Assert.True(fed);
        Assert.True(attacked);
        Assert.Empty(Exceptions);
    }
}
