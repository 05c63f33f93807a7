/*
 * Checks the player's slash on zombies placed on each side: health loss, knockback speed,
 * beheading forced by a buff, and the knocked-back body coming to rest. Zombie copies the Dungeon
 * zombie prefab onto the floor line at a given x.
 */
using UnityEngine;
using Xunit;

public class J02_PlayerMeleeTest
{
    internal static HHOAI Zombie(float x)
    {
        return (HHOAI)Object.Instantiate(Dungeon.Zombie(), new Vector3(x, 0, 0), Quaternion.identity);
    }

    [Fact]
    public void SlashLowersTheZombiesHealthByDamagePlusBuffsKnocksItBackAndMayBehead()
    {
        var p = J01_LANRAVANControllerTest.Stand();
        HHOAI right = Zombie(-30.6f), left = Zombie(-34.8f);
        Engine.Run(0.06f);
        float h1 = right.Health, h2 = left.Health;
        LANRAVANController.BuffAmounts1[5] = 2;

        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        // The slash takes 12 points, with buff 5 set just before it.
        Assert.Equal(h1 - 12, right.Health, 3);
        Assert.Equal(3.1f, right.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.True(right.HasHead);

        Engine.Run(0.3f);
        LANRAVANController.BuffAmounts1[13] = 100;
        J01_LANRAVANControllerTest.Tap("a");
        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        Assert.False(left.HasHead);
        // Beheading halves what is left after the 12-point slash, and the knockback points left.
        Assert.Equal((h2 - 12) / 2, left.Health, 3);
        Assert.Equal(-3.1f, left.GetComponent<Rigidbody>().velocity.x, 3);
        // The slash to the left does not reach the zombie on the right.
        Assert.Equal(h1 - 12, right.Health, 3);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));

        // Knocked back, it lands and friction brings it to rest.
        left.StopWalking = true;
        Engine.Run(2.5f);
        float x = left.transform.position.x;
        Engine.Run(0.5f);
        // An unchanged x over 0.5 s shows the body is at rest.
        Assert.Equal(x, left.transform.position.x);
    }
}
