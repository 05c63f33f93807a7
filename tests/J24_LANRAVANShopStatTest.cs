/*
 * Tests LANRAVANShopStat stands built by Stat. A heart stand sells one max heart for its cost and
 * then shows EmptyTexture and hides its text. In the second test one q press reaches three stands:
 * the heart stand refuses at 6 added hearts, the final-shop mana stand gives mana for free, and
 * the current-heart stand charges.
 */
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J24_LANRAVANShopStatTest
{
    static LANRAVANShopStat Stat(int cost)
    {
        var go = At("Stat", -32);
        var s = go.AddComponent<LANRAVANShopStat>();
        s.Cost = cost;
        s.RenderSource = Drawn(go, "Image"); s.EmptyTexture = new Texture("empty");
        s.Text = Child(go, "Text", 0, 1); s.FinalShopText = Child(go, "Free", 0, 1);
        s.NumberObject = Drawn(go, "Price"); s.NumberTexture = Textures("price", 30);
        return s;
    }

    [Fact]
    public void HeartStandSellsOneMaxHeartOnceForItsCost()
    {
        Scene();
        var s = Stat(20); s.IsHeart = true;
        HHOGUI.AddedHeartMax = 0; HHOGUI.Candies = 19;
        Key("q");
        // A cost of 20 shows NumberTexture[2], and 19 candies buy nothing.
        Assert.Equal(s.NumberTexture[2], Tex(s.NumberObject));
        Assert.Equal(0, HHOGUI.AddedHeartMax);
        HHOGUI.Candies = 40;
        Key("q"); Key("q");
        // One added heart gives MaxHearts 4, and 40 - 20 = 20. The second press sells nothing
        // more.
        Assert.Equal(1, HHOGUI.AddedHeartMax);
        Assert.Equal(4, HHOGUI.MaxHearts);
        Assert.Equal(20, HHOGUI.Candies);
        Assert.Equal(s.EmptyTexture, Tex(s.RenderSource));
        Assert.False(s.Text.activeSelf);
    }

    [Fact]
    public void NoMaxHeartAtNineFreeManaInTheFinalShopTwoCurrentHearts()
    {
        Scene();
        Stat(10).IsHeart = true;
        var mana = Stat(10); mana.IsMana = true; mana.FinalShop = true;
        Stat(10).IsCurrentHeart = true;
        HHOGUI.AddedHeartMax = 6; HHOGUI.AddedManaMax = 0; HHOGUI.CurrentHearts = 2; HHOGUI.Candies = 30;
        // Only the current-heart stand charges: 30 - 10 = 20, raising CurrentHearts from 2 to 4.
        Key("q");
        Assert.Equal(6, HHOGUI.AddedHeartMax);
        Assert.Equal(1, HHOGUI.AddedManaMax);
        Assert.Equal(4, HHOGUI.CurrentHearts);
        Assert.Equal(20, HHOGUI.Candies);
    }
}
