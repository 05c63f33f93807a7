/*
 * Checks ranged weapons. The bow fires arrows at 25 units per second in the direction the player
 * faces and spends one arrow per shot. Type 5 needs three arrows and spends all three. Type 4
 * costs one mana per shot. Holding tags each projectile prefab so the shots it spawns can be
 * counted.
 */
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
    /// <summary>
    /// Counts the live objects that carry projectile slot i's tag.
    /// </summary>
    static int Shots(int i) { return GameObject.FindGameObjectsWithTag("P" + i).Length; }

    [Fact]
    public void BowShootsArrowsAt25TheWayThePlayerFaces()
    {
        var p = Holding(3);
        // A range of 10 reaches the enemy at x -26, 6 units from the player at -32.
        p.WeaponRange[0] = 10;
        var enemy = J02_PlayerMeleeTest.Zombie(-26);
        Engine.Run(0.06f);
        float health = enemy.Health;
        J01_LANRAVANControllerTest.Tap("x");
        var arrow = GameObject.FindWithTag("P0");
        Assert.Equal(25, arrow.GetComponent<Rigidbody>().velocity.x);
        // One shot takes the arrow count from 30 to 29; the second shot below takes it to 28.
        Assert.Equal(29, HHOGUI.Arrows);
        Engine.Run(0.4f);
        Assert.True(arrow.transform.position.x > p.transform.position.x + 8);
        // The damage ray passes the player's own arrow and meets the enemy beyond it.
        Assert.Equal(health - 10, enemy.Health, 3);

        J01_LANRAVANControllerTest.Tap("a");
        J01_LANRAVANControllerTest.Tap("left ctrl");
        // After turning left, ctrl fires the slot-1 projectile at -25.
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
        HHOGUI.Arrows = 2;
        J01_LANRAVANControllerTest.Tap("x");
        Assert.Equal(2, HHOGUI.Arrows);
        // Two arrows are too few for type 5: none are spent and no shot appears.
        Assert.Equal(0, Shots(4));
        HHOGUI.Arrows = 3;
        J01_LANRAVANControllerTest.Tap("x");
        Assert.Equal(0, HHOGUI.Arrows);
        var shot = GameObject.FindWithTag("P4").transform;
        float x = shot.position.x;
        Engine.Run(0.2f);
        // The shot moves 5 units in 0.2 s, which is 25 units per second.
        Assert.Equal(x + 5, shot.position.x, 1);

        Holding(4);
        HHOGUI.CurrentMana = 0;
        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        Assert.Equal(0, Shots(2));
        HHOGUI.CurrentMana = 1;
        J01_LANRAVANControllerTest.Tap("x");
        Engine.Run(0.1f);
        Assert.Equal(0, HHOGUI.CurrentMana);
        // Type 4 needs one mana: with none it fires nothing, and with one it spends it and fires a
        // slot-2 shot.
        Assert.Equal(1, Shots(2));
    }
}
