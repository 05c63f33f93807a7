/*
 * Tests LANRAVANShopDoor with an HHOZS object named Shop. Within 0.1 s the shop is renamed
 * ZS(Clone) and hidden. q at the hall door shows it, hides the hall and sets InShop, and q at the
 * shop's exit door reverses all three. A second test starts two hall doors and checks that the
 * shop still opens with no logged exception.
 */
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J27_LANRAVANShopDoorTest
{
    static LANRAVANShopDoor Door(GameObject room, float x)
    {
        var go = Child(room, "ShopDoor", x, 0);
        var d = go.AddComponent<LANRAVANShopDoor>();
        d.Q = Child(go, "Q", 0, 1); d.Audio = Asset("Bell");
        return d;
    }

    [Fact]
    public void GoesIntoTheShopAndBackOut()
    {
        var p = Scene().transform;
        var hall = new GameObject("Hall");
        Door(hall, -32);
        var shop = new GameObject("Shop");
        shop.AddComponent<HHOZS>();
        var exit = Door(shop, -28);
        // EnterShop false and its own Shop make this door the way out.
        exit.EnterShop = false; exit.Shop = shop;
        Engine.Run(0.1f);
        Assert.Equal("ZS(Clone)", shop.name);
        Assert.False(shop.activeSelf);
        Key("q");
        Assert.True(LANRAVANDoorCommand.InShop && shop.activeSelf);
        Assert.False(hall.activeSelf || LANRAVANDoorCommand.InHallway);
        // The player moves to the exit door's x -28 before pressing.
        p.position = new Vector3(-28, 0, 0);
        Key("q");
        Assert.False(LANRAVANDoorCommand.InShop || shop.activeSelf);
        Assert.True(hall.activeSelf && LANRAVANDoorCommand.InHallway);
    }

    [Fact]
    public void ASecondDoorStartedAfterTheShopWasHiddenStillLeadsIntoIt()
    {
        Scene();
        var hall = new GameObject("Hall");
        // The player stands at the later door, x -32, which starts after the shop is hidden yet
        // must still find it.
        Door(hall, -36);
        Door(hall, -32);
        var shop = new GameObject("Shop");
        shop.AddComponent<HHOZS>();
        Engine.Run(0.1f);
        Key("q");
        Assert.True(shop.activeSelf && !hall.activeSelf);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }
}
