/*
 * Checks the crypto's price of 75 candies. With 74 a q press takes nothing and NText shows. With
 * 80 it takes 75, shows Textures[0], then switches to Textures[1] and drops its loot by 2.1 s. It
 * destroys itself by 2.9 s, leaving the loot and Boom(Clone) in Storage.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J22_LANRAVANCryptoTest
{
    [Fact]
    public void SeventyFiveCandiesCrumbleItIntoLootAndAnExplosion()
    {
        Scene();
        var go = At("Crypto", -32);
        go.AddComponent<Renderer>();
        var c = go.AddComponent<LANRAVANCrypto>();
        c.Loot = new[] { 150 };
        c.EmptyLoot = LootPrefab(); c.Spawn = go.transform;
        c.NText = Child(go, "N", 0, 1);
        c.Explosion = Asset("Boom");
        c.Textures = Textures("crypto", 2);
        // 74 is one short of the cost.
        HHOGUI.Candies = 74;
        Key("q");
        Assert.Equal(74, HHOGUI.Candies);
        Assert.True(c.NText.activeSelf);
        HHOGUI.Candies = 80;
        Key("q");
        // 80 - 75 = 5.
        Assert.Equal(5, HHOGUI.Candies);
        Assert.Equal(c.Textures[0], Tex(go));
        Engine.Run(2.1f);
        Assert.Equal(c.Textures[1], Tex(go));
        Assert.Equal("150", Stored().Single().name);
        Engine.Run(0.8f);
        Assert.True(go == null);
        Assert.Equal(new[] { "150", "Boom(Clone)" }, Stored().Select(t => t.name).OrderBy(n => n));
    }
}
