/*
 * Exercises the hallway zombie in four scenarios: getting over a wall to reach and hurt the
 * player, dying only once health drops below zero, scaling with difficulty and endless mode when a
 * copy starts, and losing its head or getting confused. Each test starts from Spawned, which
 * builds the hallway and runs half a second so the spawned enemy exists. The tests then advance
 * the simulation with Engine.Step or Engine.Run. They read shared static state such as
 * HHOGUI.CurrentHearts and the game-mode settings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J06_HHOAITest
{
    // The hallway's zombie, 0.5 s after the spawner put it at x -26.
    public static HHOAI Spawned()
    {
        Dungeon.Hallway();
        Engine.Run(0.5f);
        return GameObject.FindWithTag("Enemy").GetComponent<HHOAI>();
    }
    /// <summary>
    /// Lists the direct children of the object tagged Storage, where the death particles, loot and
    /// candy are looked for.
    /// </summary>
    public static Transform[] Stored() { return GameObject.FindWithTag("Storage").transform.Cast<Transform>().ToArray(); }

    [Fact]
    public void ZombieHopsAWallChasesAndHurtsThePlayer()
    {
        var z = Spawned();
        Dungeon.Box("Wall", -29, 0, 0.5f, 1);
        int hearts = HHOGUI.CurrentHearts;
        float top = 0;
        // Steps until a heart is lost, capped at 8 s of simulated time so a zombie that never
        // arrives fails the asserts instead of looping forever; top keeps the highest point the
        // zombie reached.
        while (HHOGUI.CurrentHearts == hearts && Time.time < 8)
        {
            Engine.Step();
            top = Mathf.Max(top, z.transform.position.y);
        }
        // A peak above 1 means the zombie left the floor to get past the wall at x -29.
        Assert.True(top > 1, "hopped the wall");
        Assert.Equal(hearts - 1, HHOGUI.CurrentHearts);
        // The textures flipped to -1 in x and the player's knock-back of (-5, 5) both point toward
        // lower x, the way the zombie is chasing.
        Assert.Equal(-1, z.GroupedTextures.transform.localScale.x);
        Assert.Equal(new Vector3(-5, 5, 0), GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void DiesBelowZeroHealthDroppingLootOrCandy()
    {
        var z = Spawned();
        // A clone lets both drop settings be checked in one step: z has DROPItem set and c has
        // DontDropItem set.
        var c = Object.Instantiate(z);
        // Runs 0.1 s so the clone has started before its flags are changed.
        Engine.Run(0.1f);
        HHOGUI.BarAdd = 0;
        z.DROPItem = true;
        c.DontDropItem = true;
        // Health of exactly 0 must still count as alive; only -0.1 below removes both.
        z.Health = c.Health = 0;
        Engine.Step();
        Assert.True(z != null && c != null, "alive at 0");
        z.Health = c.Health = -0.1f;
        Engine.Step();
        // Comparing with null uses Unity's overloaded equality, which reports destroyed objects as
        // null.
        Assert.True(z == null && c == null, "dead below 0");
        // BarAdd was zeroed first, so the 2 to 4 it now holds comes from these two deaths.
        Assert.InRange(HHOGUI.BarAdd, 2, 4);
        var s = Stored();
        // Both deaths leave a ZombieDeath particle, while the two together leave exactly one loot
        // item, named 120 or 30, and one candy named by an amount from 3 to 8.
        Assert.Equal(2, s.Count(t => t.name == "ZombieDeath(Clone)"));
        Assert.Contains(s.Single(t => t.GetComponent<LANRAVANLoot>()).name, new[] { "120", "30" });
        Assert.InRange(int.Parse(s.Single(t => t.GetComponent<LANRAVANCandy>()).name), 3, 8);
    }

    [Fact]
    public void DifficultyAndEndlessScaleANewZombie()
    {
        var z = Spawned();
        z.MinStartingHealth = z.MaxStartingHealth = 60;
        // Sets the two static game-mode settings before cloning, then runs 0.04 s so the clone's
        // start-up reads them; the settings stay changed for later clones.
        HHOAI Made(int difficulty, int endless)
        {
            LANRAVANGeneralCommands.GameDifficulty = difficulty;
            LANRAVANGeneralCommands.EndlessMode = endless;
            var c = Object.Instantiate(z);
            Engine.Run(0.04f);
            return c;
        }
        HHOAI hard = Made(3, 0), easy = Made(0, 0), endless = Made(1, 1);
        // With starting health fixed at 60: difficulty 3 gives 80 and 2 damage, difficulty 0 gives
        // 60 - 60/3.25, about 41.54, and difficulty 1 in endless mode gives 60 - 60/3.5, about
        // 42.86.
        Assert.Equal(80, hard.Health, 3);
        Assert.Equal(2, hard.Damage);
        Assert.Equal(60 - 60 / 3.25f, easy.Health, 3);
        Assert.Equal(1, easy.Damage);
        Assert.Equal(60 - 60 / 3.5f, endless.Health, 3);
        // Speed is only bounded on either side of 2, faster on hard and slower on easy.
        Assert.True(hard.MoveSpeed > 2 && easy.MoveSpeed < 2);
    }

    [Fact]
    public void DecapitationAndConfusion()
    {
        var z = Spawned();
        float health = z.Health, speed = z.MoveSpeed;
        // A named texture on the head lets the test recognise it on the detached head that gets
        // spawned.
        z.Head.GetComponent<Renderer>().material.mainTexture = new Texture("face");
        z.Decapitate = true;
        Engine.Step();
        // One step with Decapitate set halves health and cuts speed to three quarters, e.g. health
        // 40 and speed 2 become 20 and 1.5.
        Assert.Equal(health / 2, z.Health, 3);
        Assert.Equal(speed * 0.75f, z.MoveSpeed, 3);
        Assert.False(z.Head.activeSelf);
        Assert.Equal("face", GameObject.Find("DecapitatedHead(Clone)").GetComponent<Renderer>().material.mainTexture.name);

        // Confusion is started by hand; within half a second the zombie walks toward higher x,
        // faces +1 and carries a question mark as a child.
        z.StartCoroutine(z.GetConfused());
        float x = z.transform.position.x;
        Engine.Run(0.5f);
        Assert.True(z.Confused && z.transform.position.x > x, "walks away");
        Assert.Equal(1, z.GroupedTextures.transform.localScale.x);
        Assert.Equal(z.transform, GameObject.Find("QuestionMark(Clone)").transform.parent);
        // Six more seconds end the confusion and remove the question mark.
        Engine.Run(6);
        Assert.False(z.Confused);
        Assert.Null(GameObject.Find("QuestionMark(Clone)"));
    }
}
