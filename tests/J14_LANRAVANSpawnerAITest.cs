/*
 * Watches a spawner for 2000 steps and checks every jump it makes. Each change of position must
 * come at least 2.25 s after the previous one. It must land at height 2, strictly between the
 * XPositions bounds 2 and 20, and more than 4.5 from the player at the origin. Particles must
 * appear at each new spot and a shadow at each spot left, in order. So the two lists equal spots
 * without its first and without its last entry.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J14_LANRAVANSpawnerAITest
{
    [Fact]
    public void JumpsEvery2_25sInsideBoundsAwayFromPlayerLeavingParticlesAndShadow()
    {
        Dungeon.Start();
        var storage = Dungeon.Storage().transform;
        new GameObject("Player").tag = "Player";
        var ai = new GameObject("Spawner").AddComponent<LANRAVANSpawnerAI>();
        ai.transform.position = new Vector3(10, 0, 0);
        ai.XPositions = new[] { 2, 20 };
        ai.Particles = Dungeon.Asset("Particles");
        ai.Shadow = Dungeon.Asset("Shadow");
        var spots = new System.Collections.Generic.List<Vector3> { ai.transform.position };
        // Starting last at -0.25 allows the first jump from 2 s on.
        float last = -0.25f;
        for (int f = 0; f < 2000; f++)
        {
            Engine.Step();
            var p = ai.transform.position;
            if (p == spots.Last()) continue;
            // The 1e-3 slack absorbs rounding in the summed step times.
            Assert.True(Time.time >= last + 2.25f - 1e-3f && p.y == 2 && p.x > 2 && p.x < 20 && p.magnitude > 4.5f);
            last = Time.time;
            spots.Add(p);
        }
        Assert.True(spots.Count > 4);
        var kids = storage.Cast<Transform>().ToList();
        Assert.Equal(spots.Skip(1), kids.Where(k => k.name == "Particles(Clone)").Select(k => k.position));
        Assert.Equal(spots.SkipLast(1), kids.Where(k => k.name == "Shadow(Clone)").Select(k => k.position));
    }
}
