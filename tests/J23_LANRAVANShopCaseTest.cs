/*
 * Tests LANRAVANShopCase stands built by Stand. A weapon stand shows a price and an item image,
 * opens details with f, and sells on q only with enough candies. Arrow and ally stands each sell
 * from one shared q press, but only the arrows sell again. A tier-4 stand's rerolls, made by
 * holding c and t, stay within a narrow range.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J23_LANRAVANShopCaseTest
{
    /// <summary>
    /// Stand never sets NumberObject, TextObject or ImageObject[0], yet the tests read them, so the
    /// case fills them in from this hierarchy.
    /// </summary>
    static LANRAVANShopCase Stand()
    {
        var go = At("Stand", -32);
        Child(go, "Spawn", 0, 0); Child(go, "Text", 0, 1); Drawn(go, "NText");
        var ids = Child(go, "StoreID", 0, 0);
        Drawn(ids, "ID0"); Drawn(ids, "ID1");
        var s = go.AddComponent<LANRAVANShopCase>();
        s.ImageObject = new GameObject[2];
        s.NumberTexture = Textures("price", 30);
        return s;
    }

    [Fact]
    public void WeaponStandShowsPriceAndDetailsAndSellsForEnoughCandies()
    {
        Scene();
        var s = Stand();
        s.ClothesStand = false;
        s.LootInTier1 = new[] { 120, 121, 122, 123 };
        // Every item costs 40 and has type 0.
        s.LootCosts = Fill(240, i => 40); s.LootTypes = new int[240]; s.LootTextures = Textures("item", 240);
        s.EmptyLoot = LootPrefab();
        Engine.Step();
        // A cost of 40 shows NumberTexture[6], and the first offer is item 120.
        Assert.Equal(s.NumberTexture[6], Tex(s.NumberObject));
        Assert.Equal(s.LootTextures[120], Tex(s.ImageObject[0]));
        Key("f");
        Assert.True(HHOGUI.InventoryActive);
        Assert.Contains(Engine.Shown, t => t.StartsWith("weapon 4\n DAMAGE: 10"));
        Key("escape");
        // 39 is one short of 40, so q stores nothing. At 45, two presses buy only once: 45 - 40 =
        // 5, storing item 120.
        HHOGUI.Candies = 39;
        Key("q");
        Assert.Empty(Stored());
        HHOGUI.Candies = 45;
        Key("q"); Key("q");
        Assert.Equal(5, HHOGUI.Candies);
        Assert.Equal("120", Stored().Single().name);
        // The sold stand hides its image and text until c and t are held together.
        Assert.False(s.ImageObject[0].activeSelf || s.TextObject.activeSelf);
        Engine.Press("c"); Engine.Press("t"); Engine.Step();
        Assert.True(s.ImageObject[0].activeSelf && s.TextObject.activeSelf);
    }

    [Fact]
    public void ArrowsSellAgainAndAgainButTheAllyOnce()
    {
        Scene();
        var arrows = Stand(); arrows.IsArrows = true;
        var ally = Stand(); ally.IsAlly = true;
        // With no costs set, the arrows stand shows NumberTexture[1] and the ally stand
        // NumberTexture[23].
        Engine.Step();
        Assert.Equal(arrows.NumberTexture[1], Tex(arrows.NumberObject));
        Assert.Equal(ally.NumberTexture[23], Tex(ally.NumberObject));
        HHOGUI.Candies = 140; HHOGUI.Arrows = 0; LANRAVANGeneralCommands.AllyID = 0;
        // One q buys at both stands: 140 = 15 for ten arrows + 125 for the ally, leaving 0. The
        // next q, with 0 candies, buys nothing.
        Key("q");
        Assert.Equal(0, HHOGUI.Candies);
        Assert.Equal(10, HHOGUI.Arrows);
        Assert.InRange(LANRAVANGeneralCommands.AllyID, 1, 2);
        Key("q");
        Assert.Equal(10, HHOGUI.Arrows);
        HHOGUI.Candies = 200;
        // With 200, only the arrows sell again: 200 - 15 = 185 and 20 arrows.
        Key("q");
        Assert.Equal(185, HHOGUI.Candies);
        Assert.Equal(20, HHOGUI.Arrows);
    }

    [Fact]
    public void ARerollDrawsFromTheSameTierFourItemsAsTheFirstOffer()
    {
        Scene();
        // With one basement weapon unlocked, twenty rerolls give RandomNumber only 0 or 1 out of
        // the four tier-4 items.
        LANRAVANGeneralCommands.NumberOfBasementWeaponsUnlocked = 1;
        var s = Stand();
        s.ClothesStand = false; s.TierNumber = 4;
        s.LootInTier4 = new[] { 120, 121, 122, 123 };
        s.LootCosts = Fill(240, i => 40); s.LootTypes = new int[240]; s.LootTextures = Textures("item", 240);
        s.EmptyLoot = LootPrefab();
        Engine.Step();
        var offered = new System.Collections.Generic.HashSet<int>();
        // Each pass holds c and t for one frame, releases them, and records the offered index.
        for (int i = 0; i < 20; i++) { Engine.Press("c"); Engine.Press("t"); Engine.Step(); Engine.Release("c"); Engine.Release("t"); Engine.Step(); offered.Add(s.RandomNumber); }
        Assert.Equal(new[] { 0, 1 }, offered.OrderBy(n => n));
    }
}
