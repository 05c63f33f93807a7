/*
 * Checks picking up loot with e. In the first test a player takes item 125, which fills weapon
 * slot 2 with ID 9 and selects it. The player then takes the nearer of two drops, 30, which sets
 * the body slot and drops loot named 29. Last the player takes 130, which puts ID 14 in the weapon
 * slot and drops 125. The second test uses the closest-loot finder alone: 184 and 185 disappear,
 * the nearest item is taken first, and a weapon waits until the controller is no longer busy.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J19_LANRAVANLootTest
{
    /// <summary>
    /// The prefab that Drop copies; each test sets it before dropping anything.
    /// </summary>
    static GameObject loot;
    static GameObject Drop(string id, float x)
    {
        var l = (GameObject)Object.Instantiate(loot, new Vector3(x, 0, 0), Quaternion.identity);
        l.name = id;
        return l;
    }
    static void PickUp() { Engine.Press("e"); Engine.Step(); Engine.Release("e"); Engine.Run(0.1f); }
    /// <summary>
    /// Reads the texture name on one of the loot's Render objects, or null when it has no texture.
    /// </summary>
    static string Tex(GameObject l, int r) { return l.GetComponent<LANRAVANLoot>().Render[r].GetComponent<Renderer>().material.mainTexture?.name; }

    [Fact]
    public void PickingUpLootEquipsItAndDropsTheOldItem()
    {
        Dungeon.Start();
        var storage = Dungeon.Storage().transform;
        Dungeon.Floor(-40, 10);
        loot = Dungeon.Player(-32, 0).Loot;
        Engine.Run(0.5f);
        Drop("125", -31.5f);
        Engine.Run(0.1f);
        PickUp();
        Assert.Equal(9, HHOGUI.WeaponSlot2ID);
        Assert.Equal(2, HHOGUI.WeaponSlotSelected);
        Assert.Equal(0, storage.childCount);
        Drop("30", -31.5f);
        Drop("130", -31f);
        Engine.Run(0.1f);
        PickUp();
        Assert.Equal(1, HHOGUI.BodySlotID);
        var old = storage.Cast<Transform>().Single().gameObject;
        // The dropped item keeps the Loot tag and shows item29 on its first Render.
        Assert.Equal(new[] { "29", "Loot", "item29" }, new[] { old.name, old.tag, Tex(old, 0) });
        Object.Destroy(old);
        Engine.Run(0.1f);
        PickUp();
        Assert.Equal(14, HHOGUI.WeaponSlot2ID);
        Assert.Equal(14, LANRAVANController.CurrentWeaponEquipped);
        old = storage.Cast<Transform>().Single().gameObject;
        Assert.Equal(new[] { "125", "Loot", "item125" }, new[] { old.name, old.tag, Tex(old, 1) });
        // Both picked-up drops are gone; ?? looks for 130 only when 30 is missing.
        Assert.Null(GameObject.Find("30") ?? GameObject.Find("130"));
    }

    [Fact]
    public void Loot184And185AreRemoved_NearestIsTaken_WeaponsWaitWhileBusy()
    {
        Dungeon.Start();
        LANRAVANKeyBindings.StaticKeyBindings = "adwefqkzxb".ToCharArray();
        var player = new GameObject("Player");
        var c = player.AddComponent<LANRAVANClosestLoot>();
        c.Player = player.transform;
        c.Text = new GameObject("Text");
        c.Audio = Dungeon.Asset("Sound");
        loot = Dungeon.LootPrefab();
        var gone = new[] { Drop("184", 0), Drop("185", 0) };
        var weapon = Drop("125", 1);
        var head = Drop("5", 0.5f);
        Engine.Run(0.1f);
        // After 0.1 s both 184 and 185 are destroyed and the pick-up text shows.
        Assert.True(gone.All(g => g == null) && c.Text.activeSelf);
        LANRAVANController.Busy = true;
        HHOGUI.IDAquired = -1;
        // While busy, the head item at 0.5, nearer than the weapon at 1, is still taken and
        // reported as ID 5.
        PickUp();
        Assert.Equal(5, HHOGUI.IDAquired);
        Assert.True(head == null);
        HHOGUI.IDAquired = -1;
        // The weapon is now the nearest item, but while busy pressing e takes nothing.
        PickUp();
        Assert.Equal(-1, HHOGUI.IDAquired);
        Assert.True(weapon != null);
        LANRAVANController.Busy = false;
        // Once the controller is free the weapon is taken, and with no loot left the text hides.
        PickUp();
        Assert.Equal(125, HHOGUI.IDAquired);
        Assert.True(weapon == null && !c.Text.activeSelf);
    }
}
