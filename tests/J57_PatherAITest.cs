/*
 * Tests PatherAI. It must look at the object named for the ship's point, and CanSpawn must follow
 * whether a collider is inside its trigger box. Moving a box in and out flips CanSpawn, and a
 * scene that starts with the box already overlapping must never log "Spawned".
 */
using UnityEngine;
using Xunit;

public class J57_PatherAITest
{
    // A trigger pather at the origin, the ship's point at (10, 0, 10), a box at (x, 0, 0).
    static PatherAI Scene(float x)
    {
        Engine.Reset();
        new GameObject("BritishDreadnought(1)Point").transform.position = new Vector3(10, 0, 10);
        // Only the x of this box changes between scenes, so it decides whether the box starts
        // inside the pather's trigger.
        new GameObject("Ship").AddComponent<BoxCollider>().transform.position = new Vector3(x, 0, 0);
        var pather = new GameObject("Pather").AddComponent<PatherAI>();
        pather.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        pather.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        // A tenth of a second lets the pather turn and lets physics report any overlap before the
        // checks.
        Engine.Run(0.1f);
        return pather;
    }

    [Fact]
    public void LooksAtThePointAndSpawnsOnlyWhileNothingIsInsideItsTrigger()
    {
        var pather = Scene(5);
        // The point at (10, 0, 10) lies at 45 degrees, so forward must be parallel to (1, 0, 1)
        // within 0.1 degree.
        Assert.InRange(Vector3.Angle(pather.transform.forward, new Vector3(1, 0, 1)), 0, 0.1f);
        Assert.Contains("Spawned", Engine.Log);
        var ship = GameObject.Find("Ship").transform;
        ship.position = Vector3.zero;
        Engine.Step();
        Assert.False(pather.CanSpawn);
        ship.position = new Vector3(5, 0, 0);
        Engine.Step();
        Assert.True(pather.CanSpawn);
        // Scene resets the Engine, so the log check below only covers this fresh scene, where the
        // box at x 0.5 overlaps the trigger from the start.
        Assert.False(Scene(0.5f).CanSpawn);
        Assert.DoesNotContain("Spawned", Engine.Log);
    }
}
