/*
 * Checks that a candy near the player is collected once after a short delay. Each candy's value
 * comes from its object name, as the +20 and +3 checks show. Its Render child shows a texture from
 * a band that depends on that value, and one sound plays on pickup.
 */
using UnityEngine;
using Xunit;

public class J20_LANRAVANCandyTest
{
    [Fact]
    public void CandyNearThePlayerAddsItsValueOnceAfterAShortDelay()
    {
        Dungeon.Start();
        HHOGUI.Candies = 4;
        var player = new GameObject("Player") { tag = "Player" };
        var prefab = Dungeon.CandyPrefab();
        // The player stays at the origin, so the 20-candy at x 0.9 is collected while the 3-candy
        // at x 1 waits until the player moves onto it.
        var big = (GameObject)Object.Instantiate(prefab, new Vector3(0.9f, 0, 0), Quaternion.identity);
        big.name = "20";
        var small = (GameObject)Object.Instantiate(prefab, new Vector3(1, 0, 0), Quaternion.identity);
        small.name = "3";
        var render = big.GetComponent<LANRAVANCandy>().Render;
        // At 0.3 s nothing is counted yet, so Candies stays 4.
        Engine.Run(0.3f);
        Assert.Equal(4, HHOGUI.Candies);
        Assert.Contains(render.GetComponent<Renderer>().material.mainTexture.name, new[] { "candy5", "candy6", "candy7", "candy8" });
        Assert.Contains(small.GetComponent<LANRAVANCandy>().Render.GetComponent<Renderer>().material.mainTexture.name, new[] { "candy0", "candy1", "candy2" });
        // By 0.5 s the 20 is added, giving 4 + 20 = 24. The Render child is gone, but the candy
        // object lingers to play one sound.
        Engine.Run(0.2f);
        Assert.Equal(24, HHOGUI.Candies);
        Assert.True(render == null && big != null);
        Assert.Single(big.GetComponent<AudioSource>().Played);
        // One more second removes the big candy without a second add.
        Engine.Run(1);
        Assert.Equal(24, HHOGUI.Candies);
        Assert.True(big == null && small != null);
        // Moving onto the 3-candy collects it within 0.5 s: 24 + 3 = 27.
        player.transform.position = new Vector3(1, 0, 0);
        Engine.Run(0.5f);
        Assert.Equal(27, HHOGUI.Candies);
        Assert.Single(small.GetComponent<AudioSource>().Played);
    }
}
