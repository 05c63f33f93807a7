/*
 * Holds H7, the scene helpers the J21-J30 tests import statically, and a chest test. A tier-2
 * chest at the player opens on q and drops one loot item of its tier into Storage. It then swaps
 * its lid texture and hides Q, and a second q adds nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

// Shared scene bits of the J21-J30 tests.
static class H7
{
    // Floor, Storage and the player at x -32, past the first frames (HHOGUI and the doors' starts).
    public static LANRAVANController Scene()
    {
        Start(); Storage(); Floor(-40, 20);
        var p = Player(-32, 0);
        Engine.Run(0.3f);
        return p;
    }
    /// <summary>
    /// At places a named object at height 0 on the x axis with an AudioSource attached, so
    /// components under test have a source to play into.
    /// </summary>
    public static GameObject At(string name, float x)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, 0, 0);
        go.AddComponent<AudioSource>();
        return go;
    }
    /// <summary>
    /// Hidden builds the child through Child(parent, name, 0, 1) and deactivates it, so a check can
    /// later see it switched on.
    /// </summary>
    public static GameObject Hidden(GameObject parent, string name) { var go = Child(parent, name, 0, 1); go.SetActive(false); return go; }
    /// <summary>
    /// Key puts the key-down and the key-up each in their own frame.
    /// </summary>
    public static void Key(string k) { Engine.Press(k); Engine.Step(); Engine.Release(k); Engine.Step(); }
    public static Texture Tex(GameObject go) { return go.GetComponent<Renderer>().material.mainTexture; }
    /// <summary>
    /// Stored lists only the direct children of the Storage-tagged object, where spawned loot is
    /// looked for.
    /// </summary>
    public static Transform[] Stored() { return GameObject.FindWithTag("Storage").transform.Cast<Transform>().ToArray(); }
}

public class J21_LANRAVANChestTest
{
    [Fact]
    public void OpensOnceDroppingLootOfItsTier()
    {
        Scene();
        var go = At("Chest", -32);
        var c = go.AddComponent<LANRAVANChest>();
        c.TierNumber = 2;
        c.LootInTier1 = new[] { 1 }; c.LootInTier2 = new[] { 40, 41 };
        c.EmptyLoot = LootPrefab(); c.Spawn = go.transform;
        // TierNumber 2 picks LootInTier2, so the loot must be 40 or 41 and not tier 1's item 1.
        c.ChestObject = Drawn(go, "Lid"); c.ChestTextures = Textures("chest", 2);
        c.Q = Child(go, "Q", 0, 1);
        Engine.Step();
        Assert.True(c.Q.activeSelf);
        // Two presses still leave one stored item, since Single fails on a second drop.
        Key("q"); Key("q");
        Engine.Run(0.1f);
        var loot = Stored().Single();
        Assert.Contains(loot.name, new[] { "40", "41" });
        Assert.Equal("Loot", loot.tag);
        // After opening, the lid shows ChestTextures[1].
        Assert.Equal(c.ChestTextures[1], Tex(c.ChestObject));
        Assert.False(c.Q.activeSelf);
    }
}
