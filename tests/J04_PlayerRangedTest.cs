using UnityEngine;
using Xunit;

public class J04_PlayerRangedTest
{
    // The player with projectile prefab i tagged "P" + i, holding a weapon of the given type.
    static LANRAVANController Holding(int type)
    {
        var p = J01_LANRAVANControllerTest.Stand();
        for (int i = 0; i < 6; i++) p.Projectile[i].tag = "P" + i;
        p.WeaponType[0] = type;
        return p;
    }
    static int Shots(int i) { return GameObject.FindGameObjectsWithTag("P" + i).Length; }

    [Fact]
    public void BowShootsArrowsAt25TheWayThePlayerFaces()
    {
        var p = Holding(3);
        J01_LANRAVANControllerTest.Tap("x");
        var arrow = GameObject.FindWithTag("P0");
        Assert.Equal(25, arrow.GetComponent<Rigidbody>().velocity.x);
        Assert.Equal(29, HHOGUI.Arrows);
        Engine.Run(0.4f);
        Assert.True(arrow.transform.position.x > p.transform.position.x + 8);

        J01_LANRAVANControllerTest.Tap("a");
        J01_LANRAVANControllerTest.Tap("left ctrl");
        Assert.Equal(-25, GameObject.FindWithTag("P1").GetComponent<Rigidbody>().velocity.x);
        Assert.Equal(28, HHOGUI.Arrows);
    }

    [Fact]
    public void ShotsNeedArrowsOrMana()
    {
        Holding(3);
        HHOGUI.Arrows = 0;
        J01_LANRAVANControllerTest.Tap("x");
        Assert.Equal(0, Shots(0));

        Holding(5);
        J01_LANRAVANControllerTest.Tap("x");
        Assert.Equal(27, HHOGUI.Arrows);
        Assert.Equal(1, Shots(4));

        Holding(4);
        HHOGUI.CurrentMana = 0;
        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        Assert.Equal(0, Shots(2));
        HHOGUI.CurrentMana = 1;
        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        Assert.Equal(0, HHOGUI.CurrentMana);
        Assert.Equal(1, Shots(2));
    }
}
