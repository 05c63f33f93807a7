/*
 * Builds a bat by hand with gravity off and follows it through one long run. It must swoop between
 * high and floor level to reach and hurt the player, fly away when confused, and on death leave
 * particles and candy under storage. The results are read from the same HHOGUI.CurrentHearts
 * counter and storage object that the zombie tests use.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J07_HHOFAITest
{
    // A bat as its prefab holds it (no gravity: it holds itself up), over the floor at x.
    public static HHOFAI Bat(float x)
    {
        var bat = Dungeon.Body("Enemy-Bat", "Enemy", x, 2);
        bat.GetComponent<Rigidbody>().useGravity = false;
        var ai = bat.AddComponent<HHOFAI>();
        ai.GroupedTextures = Dungeon.Drawn(bat, "Textures");
        ai.TraPoint = Dungeon.TraPoints(bat);
        ai.LootDrop = Dungeon.LootPrefab();
        ai.Candy = Dungeon.CandyPrefab();
        // A single loot ID and a candy range of 2 to 5 make the drop checks below exact.
        ai.IDNumbers = new[] { "7" };
        ai.CandyGiveAmountMin = 2; ai.CandyGiveAmountMax = 5;
        ai.DeathParticles = Dungeon.Asset("BatDeath");
        return ai;
    }

    [Fact]
    public void BatHoversChasesHurtsGetsConfusedAndDrops()
    {
        Dungeon.Start();
        Dungeon.Storage();
        Dungeon.Floor(-40, 10);
        var player = Dungeon.Player(-32, 0).transform;
        Dungeon.Box("Wall", -34, 1, 0.5f, 3);
        var bat = Bat(-27);
        int hearts = HHOGUI.CurrentHearts;
        float low = 9, high = -9;
        // Heights are sampled only after the first second, so the starting height of 2 does not
        // count; low must reach near the floor and high must pass 2.5, showing the bat dips and
        // climbs while chasing.
        while (HHOGUI.CurrentHearts == hearts && Time.time < 8)
        {
            Engine.Step();
            if (Time.time > 1) { low = Mathf.Min(low, bat.transform.position.y); high = Mathf.Max(high, bat.transform.position.y); }
        }
        Assert.Equal(hearts - 1, HHOGUI.CurrentHearts);
        Assert.InRange(low, -0.01f, 1);
        Assert.InRange(high, 2.5f, 5);
        // When the heart is lost, the bat is within 0.35 of the player in x.
        Assert.Equal(player.position.x, bat.transform.position.x, 0.35f);

        Engine.Run(0.5f);
        // gap is taken after a further half second; once confused, the bat must add more than 1.5
        // units to it within one second.
        float gap = bat.transform.position.x - player.position.x;
        bat.StartCoroutine(bat.GetConfused());
        Engine.Run(1);
        Assert.True(bat.Confused && bat.transform.position.x - player.position.x > gap + 1.5f, "flies off");
        Assert.Equal(bat.transform, GameObject.Find("QuestionMark(Clone)").transform.parent);

        bat.DontDropItem = true;
        // With DontDropItem set, storage must still receive the death particles and a candy named
        // 2 to 5.
        bat.Health = -1;
        Engine.Step();
        Assert.True(bat == null);
        var s = GameObject.FindWithTag("Storage").transform.Cast<Transform>().Select(t => t.name).ToArray();
        Assert.Contains("BatDeath(Clone)", s);
        Assert.Contains(s, n => n == "2" || n == "3" || n == "4" || n == "5");
    }
}
