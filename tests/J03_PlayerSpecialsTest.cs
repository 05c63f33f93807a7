/*
 * Checks the player's specials. A throw damages the zombie, drops the weapon as loot and leaves
 * bare hands (68) in slot 1. A right throw lands its loot 0.51 units short of a zombie 5.4 units
 * from the player. The left alt special spends a bar point and one mana to confuse the zombie.
 */
using UnityEngine;
using Xunit;

public class J03_PlayerSpecialsTest
{
    [Fact]
    public void ThrownWeaponHitsTheZombieAndLandsAsLootWhileTheSlotBecomes68()
    {
        var p = J01_LANRAVANControllerTest.Stand();
        // WeaponType[0] of -2 makes the Z key throw the held weapon.
        p.WeaponType[0] = -2;
        HHOAI zombie = J02_PlayerMeleeTest.Zombie(-30.6f);
        Engine.Run(0.06f);
        float health = zombie.Health;

        J01_LANRAVANControllerTest.Tap("z");
        Engine.Run(0.2f);
        Assert.Equal(5, HHOGUI.CurrentBar);
        Assert.Equal(68, HHOGUI.WeaponSlot1ID);
        var loot = GameObject.FindWithTag("Loot");
        Assert.Equal("116", loot.name);
        // The loot lies between the player and a point 0.51 units short of the zombie's centre.
        Assert.InRange(loot.transform.position.x, p.transform.position.x, zombie.transform.position.x - 0.51f);
        // Three times the thrown weapon's damage, and the bare hands (68) strike as well.
        Assert.Equal(health - 30 - 10, zombie.Health, 3);
        Assert.True(zombie.GetComponent<Rigidbody>().velocity.x > 12);
    }

    [Fact]
    public void ARightThrowReachesFiveUnitsFromTheRightHand()
    {
        var p = J01_LANRAVANControllerTest.Stand();
        p.WeaponType[0] = -2;
        HHOAI zombie = J02_PlayerMeleeTest.Zombie(-26.6f);
        zombie.StopWalking = true;
        Engine.Run(0.06f);
        float health = zombie.Health;
        J01_LANRAVANControllerTest.Tap("z");
        Engine.Run(0.2f);
        Assert.Equal(health - 30 - 10, zombie.Health, 3);
        // Loot from the throw lands 0.51 units left of the zombie's centre at x -26.6.
        Assert.Equal(-26.6f - 0.51f, GameObject.FindWithTag("Loot").transform.position.x, 2);
    }

    [Fact]
    public void SpecialNeedsABarPointAndMagicConfuseSpendsMana()
    {
        var p = J01_LANRAVANControllerTest.Stand();
        p.WeaponType[0] = 4;
        HHOAI zombie = J02_PlayerMeleeTest.Zombie(-30.6f);
        Engine.Run(0.06f);
        HHOGUI.CurrentBar = 0;
        J01_LANRAVANControllerTest.Tap("z");
        Engine.Run(0.1f);
        // With no bar point, Z does nothing: mana stays at 6 and the zombie is not confused.
        Assert.Equal(6, HHOGUI.CurrentMana);
        Assert.False(zombie.Confused);

        HHOGUI.CurrentBar = 1;
        J01_LANRAVANControllerTest.Tap("left alt");
        Engine.Run(0.1f);
        Assert.Equal(0, HHOGUI.CurrentBar);
        // The special takes the single bar point and one mana, 6 to 5.
        Assert.Equal(5, HHOGUI.CurrentMana);
        Assert.True(zombie.Confused);
        Assert.NotNull(GameObject.Find("QuestionMark(Clone)"));
    }
}
