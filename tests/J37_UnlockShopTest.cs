/*
 * Sets up the unlock shop with 3 points and one floor weapon already unlocked. Buying the next
 * floor weapon must spend its cost, save the new counts to PlayerPrefs and play the swoop with its
 * texture. A second buy without enough points must change nothing. The four LANRAVANUnlocksButton
 * boxes differ only in ButtonType (2 select, 3 buy, 4 points, 0 cost) and sit at separate x.
 */
using UnityEngine;
using Xunit;

public class J37_UnlockShopTest
{
    static LANRAVANUnlocksButton Button(int type, float x)
    {
        var button = MenuScene.Button<LANRAVANUnlocksButton>(x);
        button.gameObject.AddComponent<TextMesh>();
        button.ButtonType = type; button.ButtonNumber = 1;
        return button;
    }
    static string Text(Component c) { return c.GetComponent<TextMesh>().text; }

    [Fact]
    public void BuyingAFloorWeaponCostsPointsIsSavedAndSwoopsRefusedWithoutPoints()
    {
        Dungeon.Start(); MenuScene.Camera();
        PlayerPrefs.SetInt("LANRAVAN.UP", 3); PlayerPrefs.SetInt("LANRAVAN.FWU", 1);
        var commands = new GameObject("Commands").AddComponent<LANRAVANGeneralCommands>();
        commands.MenuCommands = true; commands.TutorialRecommendation = new GameObject("Tutorial?");
        var shop = new GameObject("Unlocks").AddComponent<LANRAVANUnlockCommand>();
        shop.gameObject.AddComponent<AudioSource>();
        shop.Buttons = Dungeon.Fill(10, i => new GameObject("Unlock" + i));
        shop.DescText = new GameObject("Desc").AddComponent<TextMesh>().gameObject;
        var effect = new GameObject("Swoop").AddComponent<LANRAVANUnlockEffect>();
        effect.gameObject.AddComponent<Animation>();
        effect.Swoopy = "Swoop"; effect.MFWTextures = Dungeon.Textures("floorweapon", 8);
        effect.RenderObject = Dungeon.Drawn(effect.gameObject, "Weapon");
        var select = Button(2, -3); var buy = Button(3, -1.5f); var points = Button(4, 1); var cost = Button(0, 3);
        // Half a second lets the components start and write their texts: 3 points, cost 2.
        Engine.Run(0.5f);
        Assert.Equal("3 2", Text(points) + " " + Text(cost));
        MenuScene.Click(select);
        Assert.Contains("main floors", Text(shop.DescText.transform));

        MenuScene.Click(buy);
        Engine.Run(0.2f);
        // 3 points minus the cost of 2 leaves 1, and the next floor weapon now costs 3.
        Assert.Equal("1 3", Text(points) + " " + Text(cost));
        Assert.Equal(2, PlayerPrefs.GetInt("LANRAVAN.FWU"));
        Assert.Equal(1, PlayerPrefs.GetInt("LANRAVAN.UP"));
        Assert.True(effect.GetComponent<Animation>().IsPlaying("Swoop"));
        Assert.Equal("floorweapon1", effect.RenderObject.GetComponent<Renderer>().material.mainTexture.name);

        // 1 point is below the cost of 3, so the counts stay at 1 and 2.
        MenuScene.Click(buy);
        Engine.Run(0.2f);
        Assert.Equal(1, LANRAVANGeneralCommands.UnlockablePoints);
        Assert.Equal(2, LANRAVANGeneralCommands.NumberOfFloorWeaponsUnlocked);
    }
}
