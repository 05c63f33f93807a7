/*
 * Drives endless mode through waves and shop visits. Mode builds the room with a chosen number of
 * enemy kinds and wave-number textures, seven shop stands and a shop door with its own component.
 * It also resets the static WaveCount. Fight stands in for the player by destroying every enemy
 * before each step until a condition holds. Q taps the door key. The second test runs well past
 * the ends of the enemy, stand and texture arrays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J18_LANRAVANEndlessModeTest
{
    static GameObject[] Enemies() { return GameObject.FindGameObjectsWithTag("Enemy"); }
    static void Fight(System.Func<bool> until)
    {
        // The 20000-step cap keeps a stuck wave from hanging the test, and the assert after the
        // loop then reports it.
        for (int f = 0; f < 20000 && !until(); f++) { foreach (var e in Enemies()) Object.Destroy(e); Engine.Step(); }
        Assert.True(until());
    }

    static void Q() { Engine.Press("q"); Engine.Step(); Engine.Release("q"); Engine.Step(); }

    // The endless room with the given numbers of enemy kinds and wave number textures.
    static LANRAVANEndlessMode Mode(int kinds, int waveTextures)
    {
        Dungeon.Start();
        LANRAVANEndlessMode.WaveCount = 0;
        Dungeon.Storage();
        var player = new GameObject("Player");
        player.tag = "Player";
        var game = new GameObject("Endless");
        game.AddComponent<AudioSource>();
        var m = game.AddComponent<LANRAVANEndlessMode>();
        m.SpawningEnemies = Dungeon.Fill(kinds, i => Dungeon.Asset("Enemy" + i));
        foreach (var e in m.SpawningEnemies) e.tag = "Enemy";
        m.Spawn = Dungeon.Fill(2, i => Dungeon.Child(game, "Spawn" + i, i * 6, 0).transform);
        m.NewWaveAudio = Dungeon.Clips("wave", 2);
        m.ShopOpen = new AudioClip("shop");
        m.ShopStands = Dungeon.Fill(7, i => new GameObject("Stand" + i));
        m.WaveText = new[] { new GameObject("WaveText"), Dungeon.Drawn(game, "Number") };
        m.WaveNumberTexture = Dungeon.Textures("wave", waveTextures);
        m.ShopDoor = Dungeon.Child(game, "ShopDoor", 3, 0);
        m.ShopDoor.AddComponent<AudioSource>();
        var door = m.ShopDoor.AddComponent<LANRAVANEndlessShopDoor>();
        door.Q = new GameObject("Q");
        door.DoorTextures = Dungeon.Textures("door", 2);
        door.DoorTexture = Dungeon.Drawn(m.ShopDoor, "Door");
        door.Shop = new GameObject("Shop");
        door.EndlessRoom = new GameObject("Room");
        return m;
    }

    [Fact]
    public void WavesGrowThenTheShopOpensAndLeavingItStartsTheNextWave()
    {
        var m = Mode(10, 20);
        var door = m.ShopDoor.GetComponent<LANRAVANEndlessShopDoor>();
        var player = GameObject.FindWithTag("Player");
        // The wave banner is shown by 4.1 s with texture wave0 and gone 3 s later, when wave 1 is
        // under way with 3 enemies still to spawn.
        Engine.Run(4.1f);
        Assert.True(m.WaveText[0].activeSelf);
        Assert.Equal("wave0", m.WaveText[1].GetComponent<Renderer>().material.mainTexture.name);
        Engine.Run(3);
        Assert.False(m.WaveText[0].activeSelf);
        Assert.Equal(1, LANRAVANEndlessMode.WaveCount);
        Assert.Equal(3, m.EnemiesToSpawn);
        Fight(() => LANRAVANEndlessMode.WaveCount == 2);
        Assert.Equal(4, m.EnemiesToSpawn);
        // Left alone for 15 s, wave 2 has three enemies standing and one still to spawn.
        Engine.Run(15);
        Assert.Equal(3, Enemies().Length);
        Assert.Equal(1, m.EnemiesToSpawn);
        Fight(() => door.CanOpenDoor);
        // The door can open after wave 3, with only the first of the stands switched on.
        Assert.Equal(3, LANRAVANEndlessMode.WaveCount);
        Assert.Equal(new[] { true, false, false }, m.ShopStands.Take(3).Select(s => s.activeSelf));
        Engine.Step();
        // The Q prompt is hidden while the player stands at the origin, away from the door at x 3.
        Assert.False(door.Q.activeSelf);
        player.transform.position = new Vector3(3, 0, 0);
        // At the door, one tap of q enters the shop, hiding the room and showing the Q prompt.
        Q();
        Assert.True(door.Shop.activeSelf && !door.EndlessRoom.activeSelf && door.Q.activeSelf);
        // A second tap leaves the shop; 5.1 s later the room is back, the door is closed on door0
        // and wave 4 has started.
        Engine.Press("q"); Engine.Step(); Engine.Release("q");
        Engine.Run(5.1f);
        Assert.True(!door.Shop.activeSelf && door.EndlessRoom.activeSelf && !door.CanOpenDoor);
        Assert.Equal(4, LANRAVANEndlessMode.WaveCount);
        Assert.Equal("door0", door.DoorTexture.GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void WavesAndShopsGoOnPastTheEndsOfTheirLists()
    {
        var m = Mode(2, 3);
        var door = m.ShopDoor.GetComponent<LANRAVANEndlessShopDoor>();
        GameObject.FindWithTag("Player").transform.position = new Vector3(3, 0, 0);
        // Eight shop visits: each fights until the door can open, then goes in and out with two
        // taps.
        for (int shop = 0; shop < 8; shop++) { Fight(() => door.CanOpenDoor); Q(); Q(); }
        // The last of the seven stands is on after eight shops.
        Assert.True(m.ShopStands[6].activeSelf);
        Fight(() => LANRAVANEndlessMode.WaveCount == 25);
        // With only three textures, wave 25 shows wave2, the last of them.
        Assert.Equal("wave2", m.WaveText[1].GetComponent<Renderer>().material.mainTexture.name);
        // No line in Engine.Log may start with Exception after all these waves.
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }
}
