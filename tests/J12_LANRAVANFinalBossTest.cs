/*
 * Builds the demon lord by hand next to a player pinned against a wall and checks its summoning
 * cycle and its death. During the first summon the boss must stay at -26, with its head on the
 * last summoning frame and its arms on frame 1, the summon clip played and no heart lost. The
 * second summon must come at least 10.45 s later, and by then the boss must have hurt the player.
 * The second test decapitates the boss and then kills it. It looks for the boss head showing the
 * original face, then for death particles and candy under storage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class J12_LANRAVANFinalBossTest
{
    // The player at x -32 against a wall, the demon lord at -26.
    static LANRAVANFinalBoss Boss()
    {
        Dungeon.Start();
        Dungeon.Storage();
        Dungeon.Floor(-40, 10);
        Dungeon.Player(-32, 0);
        Dungeon.Box("Wall", -34, 1, 0.5f, 3);
        var boss = Dungeon.Body("Enemy-Demonlord", "Enemy", -26, 0);
        var b = boss.AddComponent<LANRAVANFinalBoss>();
        b.GroupedTextures = Dungeon.Child(boss, "Textures", 0, 0);
        // The head is a child of the textures at height 0.3, drawn as ID0, and is read back
        // through b.Head.
        Dungeon.Drawn(Dungeon.Child(b.GroupedTextures, "Head", 0, 0.3f), "ID0");
        b.Legs = Dungeon.Drawn(b.GroupedTextures, "Legs");
        b.Arms = Dungeon.Drawn(b.GroupedTextures, "Arms");
        b.LegWalkingTexture = Dungeon.Textures("bosslegs", 4);
        b.SummoningTextures = Dungeon.Textures("summon", 5);
        b.SummonAudio = new AudioClip("summon");
        b.DemonChild = Dungeon.Asset("Enemy-DemonChild");
        b.TraPoint = Dungeon.TraPoints(boss);
        b.LootDrop = Dungeon.LootPrefab();
        b.Candy = Dungeon.CandyPrefab();
        b.IDNumbers = new[] { "150" };
        b.CandyGiveAmountMin = 20; b.CandyGiveAmountMax = 30;
        b.DeathParticles = Dungeon.Asset("BossDeath");
        b.DecapitatedHead = Dungeon.Asset("BossHead");
        // The decapitated head prefab gets a Renderer so that the face texture can be read from
        // its clone.
        b.DecapitatedHead.AddComponent<Renderer>();
        return b;
    }

    [Fact]
    public void BossSummonsInCyclesChasesAndHurts()
    {
        var b = Boss();
        int hearts = HHOGUI.CurrentHearts;
        var summons = new List<float>();
        while (summons.Count < 2 && Time.time < 30)
        {
            Engine.Step();
            var child = GameObject.Find("Enemy-DemonChild(Clone)");
            if (child == null) continue;
            // Renaming the child stops Find from reporting the same summon twice.
            child.name = "Summoned";
            summons.Add(Time.time);
            // The second summon only records its time; the pose checks apply to the first.
            if (summons.Count > 1) break;
            Assert.Equal(-26, b.transform.position.x, 0.1f);
            Assert.Equal(b.SummoningTextures[4], b.Head.GetComponent<Renderer>().material.mainTexture);
            Assert.Equal(b.SummoningTextures[1], b.Arms.GetComponent<Renderer>().material.mainTexture);
            Assert.Contains(b.SummonAudio, b.GetComponent<AudioSource>().Played);
            Assert.Equal(hearts, HHOGUI.CurrentHearts);
        }
        Assert.Equal(2, summons.Count);
        // The two summons must be at least 8 + 2.45 = 10.45 s apart.
        Assert.True(summons[1] - summons[0] >= 8 + 2.45f, "next cycle");
        Assert.True(HHOGUI.CurrentHearts < hearts, "hurt");
    }

    [Fact]
    public void DecapitatedBossDiesBelowZeroHealthDroppingCandy()
    {
        var b = Boss();
        Engine.Run(0.1f);
        float health = b.Health;
        b.Head.GetComponent<Renderer>().material.mainTexture = new Texture("face");
        b.Decapitate = true;
        Engine.Step();
        Assert.Equal(health / 2, b.Health, 3);
        Assert.False(b.Head.activeSelf);
        Assert.Equal("face", GameObject.Find("BossHead(Clone)").GetComponent<Renderer>().material.mainTexture.name);
        b.DontDropItem = true;
        // Health of 0 keeps the boss alive; -0.1 kills it.
        b.Health = 0;
        Engine.Step();
        Assert.True(b != null, "alive at 0");
        b.Health = -0.1f;
        Engine.Step();
        Assert.True(b == null, "dead below 0");
        var s = GameObject.FindWithTag("Storage").transform.Cast<Transform>().Select(t => t.name).ToArray();
        Assert.Contains("BossDeath(Clone)", s);
        // With c < 30, the candy amount is checked to lie in 20 to 29.
        Assert.Contains(s, n => int.TryParse(n, out int c) && c >= 20 && c < 30);
    }
}
