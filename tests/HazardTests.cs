/*
 * Tests the two hazards: a magnetar that holds the AI back before its pulse and then destroys
 * quanta, and an Einstein-Rosen bridge that moves a swarm's quanta from entrance to exit. Both
 * tests step in 0.02-second waits, so they can sample the state frame by frame; NewestSwarms and
 * QuantaAlive are read between those steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Magnetars and Einstein-Rosen bridges.</summary>
public class HazardTests : GameTest
{
    private static int QuantaAlive()
    {
        // Counts quanta in the universe that are not in the DYING state, so quanta already hit
        // count as gone.
        return Universe.GetComponentsInChildren<Quantum>().Count(q => q.quantumStatus != Quantum.MovementType.DYING);
    }

    /// <summary>The AI's newest swarm id per system (rewards for a destroyed sun left out).</summary>
    private static void NewestSwarms(int[] newest)
    {
        foreach (SolarSystem ai in Object.FindObjectsOfType<SolarSystem>().Where(s => s.IsAIOwner))
        {
            foreach (Swarm swarm in Universe.GetSwarms(ai).Where(w => !w.IsGeneratedAsReward))
            {
                // The array is indexed by system ID, so it must be longer than the largest AI ID
                // (4 slots here). global:: is needed because the inherited System member hides the
                // System namespace inside this class.
                newest[ai.GetID()] = global::System.Math.Max(newest[ai.GetID()], swarm.GetID());
            }
        }
    }

    [Fact]
    public void AMagnetarHoldsTheAIBackAndItsPulseDestroysQuanta()
    {
        PlayLevel(Common.Constellation.SNOWFLAKE, "Christmas");
        Magnetar magnetar = Assert.Single(Object.FindObjectsOfType<Magnetar>());
        Assert.Equal(Vector2.zero, (Vector2)magnetar.transform.position);

        Run("wait 50");
        var newest = new int[4];
        // 240 frames of 0.02 seconds record 4.8 seconds of AI swarm IDs, and the magnetar is still
        // not near its pulse.
        for (int frame = 0; frame < 240; frame++)
        {
            Run("wait 0.02");
            NewestSwarms(newest);
        }
        Assert.False(magnetar.isMagnetarNearToExplode());

        // Within the last five seconds before the pulse no AI system sends a new swarm.
        Run("wait 0.5");
        Assert.True(magnetar.isMagnetarNearToExplode());
        var during = (int[])newest.Clone();
        // 220 frames cover 4.4 seconds, and Assert.Equal on the arrays compares them element by
        // element, so any newer swarm ID from any AI system fails the test.
        for (int frame = 0; frame < 220; frame++)
        {
            Run("wait 0.02");
            NewestSwarms(during);
        }
        Assert.Equal(newest, during);

        int before = QuantaAlive();
        Run("wait 2.6");
        // The pulse within 2.6 seconds must leave fewer than three quarters of the quanta alive.
        // For example, 400 before must drop below 300.
        Assert.True(QuantaAlive() < before * 0.75, before + " quanta before the pulse, " + QuantaAlive() + " after");
        Assert.False(magnetar.isMagnetarNearToExplode());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ASwarmThatCrossesABridgeEntranceGoesOnFromItsExit()
    {
        // Records CENTRUM as the last level passed before the level is started.
        PlayerPrefs.SetInt("LastLevelPassed", (int)Common.Constellation.CENTRUM);
        PlayLevel(Common.Constellation.CENTRUM, "Chapter1");
        EinsteinRosen bridge = Universe.GetEinsteinRosens()[0];
        Run("wait 20", "drag 4 1.25 5.5 2.75", "tap -1.4 -0.6");
        Swarm swarm = Assert.Single(Universe.GetSwarms(System(0)));
        Vector2 target = swarm.GetDestinationSun().transform.position;

        var quanta = swarm.quantumsSwarm.Select(q => q.GetComponent<Quantum>()).ToList();
        int crossed = 0;
        // Runs at most 1000 frames (20 seconds), stopping once the number of jumps reaches the
        // number of quanta.
        for (int frame = 0; frame < 1000 && crossed < quanta.Count; frame++)
        {
            var before = quanta.Select(q => (Vector2)q.transform.position).ToList();
            Run("wait 0.02");
            for (int i = 0; i < quanta.Count; i++)
            {
                Vector2 now = quanta[i].transform.position;
                // A move of more than 1 unit in one 0.02-second frame counts as a crossing. The
                // quantum must have started within the entrance radius of the origin plus 0.1,
                // must land within 1 unit of the exit, and must be marked as suspended.
                if ((now - before[i]).magnitude > 1f)
                {
                    crossed++;
                    Assert.True(before[i].magnitude < bridge.entranceRadius + 0.1f);
                    Assert.True((now - (Vector2)bridge.Exit.transform.position).magnitude < 1f);
                    Assert.True(quanta[i].EinstenRosenSuspended);
                }
            }
        }
        Assert.Equal(quanta.Count, crossed);
        Vector2 after = swarm.GetPosition();

        Run("wait 3");
        // Three seconds after all quanta have crossed, the swarm is closer to its target than it
        // was just after the crossing.
        Assert.True(((Vector2)swarm.GetPosition() - target).magnitude < (after - target).magnitude);
        Assert.Empty(Exceptions);
    }
}
