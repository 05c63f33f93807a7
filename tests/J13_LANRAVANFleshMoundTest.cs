/*
 * Runs a flesh mound under three seeds. It must tag itself as an enemy, release chunks and a swarm
 * together a random number of times, then untag itself and end on its last animation frame. For
 * each seed, up to 150 one-second runs wait for the tag to change, and 20 more seconds let late
 * spawns land in storage. The counts must match pairwise and lie between 2 and 6. They must also
 * differ across the seeds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J13_LANRAVANFleshMoundTest
{
    [Fact]
    public void ReleasesChunksAndSwarmARandomNumberOfTimesThenShrivels()
    {
        var counts = new int[3];
        for (int seed = 0; seed < 3; seed++)
        {
            Engine.Seed = seed;
            Dungeon.Start();
            var storage = Dungeon.Storage().transform;
            var mound = new GameObject("Mound");
            mound.AddComponent<AudioSource>();
            var m = mound.AddComponent<LANRAVANFleshMound>();
            m.Audio = Dungeon.Clips("mound", 6);
            m.Animations = Dungeon.Textures("mound", 6);
            m.TextureID = Dungeon.Drawn(mound, "Texture");
            m.HoleSpawn = Dungeon.Child(mound, "Hole", 0, 1).transform;
            m.Chunks = Dungeon.Asset("Chunks");
            m.Swarm = Dungeon.Asset("Swarm");
            m.Tagged = mound;
            Engine.Step();
            Assert.Equal("Enemy", mound.tag);
            // The loop stops as soon as the tag changes, and the 150 runs keep a mound that never
            // finishes from running forever.
            for (int t = 0; t < 150 && mound.tag == "Enemy"; t++) Engine.Run(1);
            Engine.Run(20);
            var names = storage.Cast<Transform>().Select(c => c.name).ToList();
            counts[seed] = names.Count(n => n == "Chunks(Clone)");
            Assert.Equal(counts[seed], names.Count(n => n == "Swarm(Clone)"));
            Assert.InRange(counts[seed], 2, 6);
            Assert.Equal("Untagged", mound.tag);
            // mound5 is the last of the six textures.
            Assert.Equal("mound5", m.TextureID.GetComponent<Renderer>().material.mainTexture.name);
        }
        // Resets the seed so that later tests do not run with seed 2.
        Engine.Seed = 0;
        Assert.True(counts.Distinct().Count() > 1);
    }
}
