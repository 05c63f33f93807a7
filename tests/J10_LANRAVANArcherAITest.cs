/*
 * Puts an archer at x -29 against a player at -32 behind a wall. The archer must stand still for
 * its first shot, fire leftward arrows that each cost a heart, and wait out a reload before its
 * second shot. Archer adds the archer component to a zombie prefab, reuses three of the zombie's
 * trace points, gives it one arrow prefab per direction, and instantiates it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class J10_LANRAVANArcherAITest
{
    // An archer prefab: the zombie body with a bow, sighting along its middle, arrows from its hands.
    static LANRAVANArcherAI Archer(float x)
    {
        var ai = Dungeon.Zombie();
        var archer = ai.gameObject.AddComponent<LANRAVANArcherAI>();
        // ~0 sets every bit, so the mask covers all layers.
        archer.myLayerMask = ~0;
        archer.TraPoint = new[] { ai.TraPoint[1], ai.TraPoint[4], ai.TraPoint[5] };
        archer.Projectile = new[] { Dungeon.Arrow(1), Dungeon.Arrow(-1) };
        return (LANRAVANArcherAI)Object.Instantiate(archer, new Vector3(x, 0, 0), Quaternion.identity);
    }

    [Fact]
    public void ArcherSeesThePlayerStopsShootsAndReloads()
    {
        Dungeon.Start();
        Dungeon.Storage();
        Dungeon.Floor(-40, 10);
        Dungeon.Player(-32, 0);
        Dungeon.Box("Wall", -34, 1, 0.5f, 3);
        var a = Archer(-29);
        // A lone arrow with speed 10 checks arrow flight apart from the archer.
        var flying = new GameObject("Arrow").AddComponent<LANRAVANArrow>();
        flying.Speed = 10;
        int hearts = HHOGUI.CurrentHearts;
        var shots = new List<float>();
        Engine.Run(0.1f);
        float x = a.transform.position.x;
        while (shots.Count < 2 && Time.time < 15)
        {
            Engine.Step();
            // Each new arrow is renamed so that Find on later steps returns only a newer shot.
            var arrow = GameObject.Find("ArrowLeft(Clone)");
            if (arrow == null) continue;
            arrow.name = "Shot";
            shots.Add(Time.time);
            // Shots leave at -25 in x and start 0.35 to the left of the archer.
            Assert.Equal(new Vector3(-25, 0, 0), arrow.GetComponent<Rigidbody>().velocity);
            Assert.Equal(a.transform.position.x - 0.35f, arrow.transform.position.x, 0.01f);
            Assert.Equal(hearts - shots.Count, HHOGUI.CurrentHearts);
            if (shots.Count == 1) Assert.Equal(x, a.transform.position.x);
        }
        Assert.Equal(2, shots.Count);
        // The gap must exceed 2.5 * 4 / 3 / 1.25, about 2.67 s.
        Assert.True(shots[1] - shots[0] > 2.5f * 4 / 3 / 1.25f, "reloads");
        // At speed 10 the lone arrow has moved 10 units for each second of simulated time.
        Assert.Equal(10 * Time.time, flying.transform.position.x, 0.01f);
    }
}
