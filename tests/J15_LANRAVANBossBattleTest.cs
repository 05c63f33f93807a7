/*
 * Sets up a boss room by hand and checks three boss types. Type 1 spawns minions until a random
 * StopSpawningTime between 10 and 22 s, then wakes the later boss with the awaken clip and spawns
 * no more. Types 7 and 5 are driven by destroying the active boss. Type 7 opens one of two hatches
 * depending on difficulty and gives 2 paper shreds. Type 5 shows particles first, then opens the
 * hatch and gives 1 shred. The static DestroyRoom flag removes the room once StagesGoneThrough
 * passes 5.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J15_LANRAVANBossBattleTest
{
    static LANRAVANBossBattle Battle(int type)
    {
        Dungeon.Start();
        Dungeon.Storage();
        // Resetting the shred count here lets each room's award be checked exactly.
        LANRAVANGeneralCommands.PaperShredsGotten = 0;
        var room = new GameObject("BossRoom");
        room.AddComponent<AudioSource>();
        var b = room.AddComponent<LANRAVANBossBattle>();
        b.BossType = type;
        b.Enemy = Dungeon.Fill(5, i => Dungeon.Asset("Minion" + i));
        b.Spawn = Dungeon.Fill(2, i => Dungeon.Child(room, "Spawn" + i, i * 4, 0).transform);
        b.ActiveBoss = Dungeon.Child(room, "Boss", 2, 0);
        b.LaterBoss = Dungeon.Child(room, "LaterBoss", 2, 0);
        b.HoveringBoss = Dungeon.Child(room, "HoveringBoss", 2, 3);
        b.BasementHatch = Dungeon.Child(room, "Hatch", 0, 0);
        b.BasementHatch2 = Dungeon.Child(room, "Hatch2", 0, 0);
        b.Particles = Dungeon.Fill(3, i => Dungeon.Child(room, "Particles" + i, 0, 0));
        // Particles, the later boss and both hatches start inactive, so the tests can see each of
        // them switched on.
        foreach (var g in b.Particles.Append(b.LaterBoss).Append(b.BasementHatch).Append(b.BasementHatch2)) g.SetActive(false);
        b.SpawnSound = new AudioClip("spawn");
        b.NecromancerAwaken = new AudioClip("awaken");
        return b;
    }
    static int Minions() { return GameObject.FindWithTag("Storage").transform.childCount; }

    [Fact]
    public void NecromancerSpawnsUntilStopTimeThenTheLaterBossWakes()
    {
        var b = Battle(1);
        Engine.Run(9);
        Assert.True(Minions() >= 2);
        Assert.True(b.StopSpawningTime >= 10 && b.StopSpawningTime <= 22);
        // Nine seconds have passed, so running StopSpawningTime - 8.9 more ends 0.1 s after the
        // stop time.
        Engine.Run(b.StopSpawningTime - 8.9f);
        int spawned = Minions();
        Assert.True(b.LaterBoss.activeSelf);
        Assert.False(b.HoveringBoss.activeSelf);
        Assert.Contains(b.NecromancerAwaken, b.GetComponent<AudioSource>().Played);
        // Ten more seconds must add no minions.
        Engine.Run(10);
        Assert.Equal(spawned, Minions());
    }

    [Fact]
    public void BossDeathOpensTheHatchAndShredsPaper_DestroyRoomAfterStage5()
    {
        foreach (int difficulty in new[] { 1, 3 })
        {
            var b = Battle(7);
            LANRAVANGeneralCommands.GameDifficulty = difficulty;
            Object.Destroy(b.ActiveBoss);
            // Each hatch must open between 2.4 and 2.6 s after the boss goes; difficulty 3 opens
            // Hatch2 and any other difficulty the first hatch.
            Engine.Run(2.4f);
            Assert.False(b.BasementHatch.activeSelf || b.BasementHatch2.activeSelf);
            Engine.Run(0.2f);
            Assert.Equal(difficulty != 3, b.BasementHatch.activeSelf);
            Assert.Equal(difficulty == 3, b.BasementHatch2.activeSelf);
            Assert.Equal(2, LANRAVANGeneralCommands.PaperShredsGotten);
        }
        var death = Battle(5);
        Object.Destroy(death.ActiveBoss);
        // For type 5, all particles must be on at 2.1 s with the hatch still closed; 20 s later
        // the hatch is open and every particle is off.
        Engine.Run(2.1f);
        Assert.True(death.Particles.All(p => p.activeSelf) && !death.BasementHatch.activeSelf);
        Engine.Run(20);
        Assert.True(death.BasementHatch.activeSelf && !death.Particles.Any(p => p.activeSelf));
        Assert.Equal(1, LANRAVANGeneralCommands.PaperShredsGotten);
        // With DestroyRoom set, the room survives a step at stage 5 and is destroyed at stage 6,
        // which also clears the flag.
        LANRAVANBossBattle.DestroyRoom = true;
        LANRAVANDoorCommand.StagesGoneThrough = 5;
        Engine.Step();
        Assert.True(death != null);
        LANRAVANDoorCommand.StagesGoneThrough = 6;
        Engine.Step();
        Assert.True(death == null && !LANRAVANBossBattle.DestroyRoom);
    }
}
