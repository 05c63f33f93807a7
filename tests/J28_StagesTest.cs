/*
 * Tests stage travel. LANRAVANLastDoor takes the player into a new hallway, counting a stage and
 * healing. A basement-hatch door stays shut while an enemy exists and shows its Crypto while no
 * basement is unlocked. StagesGoneThrough picks the next room and the player's x.
 * LANRAVANLvlGenerator fills a room, replaces the shop and then removes itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J28_StagesTest
{
    /// <summary>
    /// Door gives the last door four textures, a hatch texture and a hidden Crypto child, all read
    /// by the checks below.
    /// </summary>
    static LANRAVANLastDoor Door(GameObject room, float x)
    {
        var go = Child(room, "LastDoor", x, 0);
        var d = go.AddComponent<LANRAVANLastDoor>();
        d.Door = Drawn(go, "Door"); d.Textures = Textures("door", 4); d.HatchTexture = new Texture("hatch");
        d.Q = Child(go, "Q", 0, 1); d.Audio = Asset("Creak");
        d.Crypto = Hidden(go, "Crypto");
        return d;
    }

    [Fact]
    public void LastDoorLeadsIntoTheNextHallway()
    {
        var p = Scene().transform;
        var hall = new GameObject("Hall");
        var d = Door(hall, -5);
        p.position = new Vector3(-5, 0, 0);
        LANRAVANGeneralCommands.GameDifficulty = 1;
        Engine.Step();
        // A closed last door starts on Textures[0].
        Assert.Equal(d.Textures[0], Tex(d.Door));
        HHOGUI.CurrentHearts = 1;
        // At difficulty 1 the last door heals from 1 to 6, against 1 to 4 for a side-room door. It
        // also destroys the old hall, places Hall0(Clone) at z 0.8682469 and puts the player back
        // at -32.
        Key("q"); Engine.Run(0.3f);
        Assert.Equal(1, LANRAVANDoorCommand.StagesGoneThrough);
        Assert.True(hall == null);
        var next = LANRAVANDoorCommand.CurrentHall;
        Assert.Equal("Hall0(Clone)", next.name);
        Assert.Equal(new Vector3(0, 0, 0.8682469f), next.transform.position);
        Assert.Equal(6, HHOGUI.CurrentHearts);
        Assert.Equal(-32, p.position.x);
    }

    [Fact]
    public void EnemiesKeepItShutHatchNeedsBasementsAndStagesPickRooms()
    {
        Scene();
        var d = Door(new GameObject("Hall"), -32);
        d.BasementHatch = true;
        var foe = new GameObject("Foe"); foe.tag = "Enemy";
        LANRAVANGeneralCommands.BasementsUnlocked = 0;
        // A lone Enemy-tagged object anywhere keeps the door on Textures[1].
        Key("q");
        Assert.Equal(d.Textures[1], Tex(d.Door));
        Object.Destroy(foe);
        // With the enemy gone but BasementsUnlocked 0, the hatch shows Crypto and HatchTexture
        // instead of counting a stage.
        Key("q"); Key("q");
        Assert.True(d.Crypto.activeSelf);
        Assert.Equal(d.HatchTexture, Tex(d.Door));
        Assert.Equal(0, LANRAVANDoorCommand.StagesGoneThrough);
        // Hiding Crypto again and unlocking one basement lets the hatch count stage 1.
        LANRAVANGeneralCommands.BasementsUnlocked = 1; d.Crypto.SetActive(false);
        Key("q"); Engine.Run(0.3f);
        Assert.Equal(1, LANRAVANDoorCommand.StagesGoneThrough);
        // Each case sets the stage count and, one step later, reads the next room and the player's
        // x. Stage 2 gives a shop hall, stages 3 and 14 give boss rooms (BossRoom0 or 1, BossRoom5
        // or 6) at x -9 and -12, and stage 23 gives a crypto stage.
        foreach (var (stage, room, x) in new[] { (2, "ShopHall0", -32f), (3, "BossRoom[01]", -9f), (14, "BossRoom[56]", -12f), (23, "CryptoStage0", -32f) })
        {
            LANRAVANDoorCommand.StagesGoneThrough = stage;
            Engine.Step();
            Assert.Matches("^" + room + "$", LANRAVANDoorCommand.NextRoomToSpawn.name);
            Assert.Equal(x, LANRAVANDoorCommand.XPosition);
        }
    }

    [Fact]
    public void GeneratorFillsTwentyEightTilesWithTheShopAtFifteen()
    {
        Scene();
        // StaticCryptoShop's Crypto clones are counted together with side doors below.
        LANRAVANGeneralCommands.StaticCryptoShop = Asset("Crypto");
        // An existing ZS(Clone) must be destroyed and a new one made.
        var oldShop = new GameObject("ZS(Clone)");
        var room = new GameObject("Room");
        var g = At("Generator", -30).AddComponent<LANRAVANLvlGenerator>();
        g.SpawnTransform = new[] { g.transform, Child(g.gameObject, "Wall", 0, 1).transform };
        g.RNumber = new int[2];
        g.GroundObjects = new[] { Asset("Barrel") }; g.Paintings = new[] { Asset("Painting") };
        // Nine torch assets are supplied, yet seven Torch(Clone) objects are expected.
        g.Torch = Fill(9, i => Asset("Torch")); g.SideDoor = new[] { Asset("SideDoor") };
        g.ShopDoor = Asset("ShopDoor"); g.ZomboShop = Asset("ZS"); g.SpawnShop = true;
        g.CurrentRoom = room; g.IO = Child(room, "Start", 0, 0);
        Engine.Run(3);
        Assert.True(g == null && oldShop == null);
        Assert.NotNull(GameObject.Find("ZS(Clone)"));
        var made = room.transform.Cast<Transform>().ToList();
        // The positions fit tiles 2 apart from the generator's x -30: tile 15 is at -30 + 30 = 0
        // for the shop door, and tile 28 is at -30 + 56 = 26 for the furthest object.
        Assert.Equal(7, made.Count(t => t.name == "Torch(Clone)"));
        Assert.Equal(0, made.Single(t => t.name == "ShopDoor(Clone)").position.x, 3);
        Assert.InRange(made.Count(t => t.name == "SideDoor(Clone)" || t.name == "Crypto(Clone)"), 0, 2);
        Assert.Contains(made, t => t.name == "Barrel(Clone)");
        Assert.Contains(made, t => t.name == "Painting(Clone)");
        Assert.Equal(26, made.Max(t => t.position.x), 3);
    }
}
