/*
 * Checks the player's life cycle: zombie contact costs a heart and plays a hurt sound, followed by
 * a short invincibility. Hearts at zero end the run, reset the carried items, save unlockable
 * points and return to the main menu. Hearts and mana refill over time. Endless mode awards points
 * by wave.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J05_PlayerLifeTest
{
    [Fact]
    public void HurtGivesInvincibilityAndDeathBelowOneHeartEndsTheRun()
    {
        var p = J01_LANRAVANControllerTest.Stand();
        J02_PlayerMeleeTest.Zombie(-30.6f);
        // Steps until the zombie's touch takes the first heart, giving up after 50 steps.
        for (int i = 0; i < 50 && HHOGUI.CurrentHearts == 6; i++) Engine.Step();
        Assert.Equal(5, HHOGUI.CurrentHearts);
        Engine.Step();
        Assert.StartsWith("hurt", p.GetComponent<AudioSource>().Played.Single().name);
        Engine.Run(1.7f);
        Assert.False(HHOGUI.CanTakeDamage);
        Engine.Run(0.1f);
        // Invincibility ends between 1.7 s and 1.8 s after the hit.
        Assert.True(HHOGUI.CanTakeDamage);

        HHOGUI.Candies = 40;
        HHOGUI.WeaponSlot1ID = 9;
        LANRAVANGeneralCommands.UnlockablePoints = 7;
        HHOGUI.CurrentHearts = 1;
        Engine.Step();
        Assert.False(LANRAVANController.Dead);
        HHOGUI.CurrentHearts = 0;
        Engine.Step();
        Assert.True(LANRAVANController.Dead);
        Assert.True(p.BlackScreen.activeSelf);
        Assert.NotNull(GameObject.Find("DeathParticles(Clone)"));
        Assert.Equal(0, HHOGUI.Candies);
        Assert.Equal(0, HHOGUI.WeaponSlot1ID);
        // Death clears candies and weapon slot 1 and resets hearts to 6.
        Assert.Equal(6, HHOGUI.CurrentHearts);
        Engine.Run(2.1f);
        Assert.Equal(7, PlayerPrefs.GetInt("LANRAVAN.UP"));
        // After 2.1 s the points (7) are saved under LANRAVAN.UP but no scene is loaded yet; the
        // menu loads by 5.1 s.
        Assert.Equal("", Application.loadedLevelName);
        Engine.Run(3);
        Assert.Equal("LANRAVAN-MainMenu", Application.loadedLevelName);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void HeartsRefillSlowlyFourAtMostAndManaRefills()
    {
        J01_LANRAVANControllerTest.Stand();
        HHOGUI.AddedHeartMax = 3;
        HHOGUI.CurrentHearts = 2;
        HHOGUI.CurrentMana = 2;
        Engine.Run(12.1f);
        Assert.Equal(3, HHOGUI.CurrentMana);
        // After 12.1 s mana has gained one point and hearts have not.
        Assert.Equal(2, HHOGUI.CurrentHearts);
        Engine.Run(20);
        Assert.Equal(3, HHOGUI.CurrentHearts);
        Engine.Run(150);
        // With AddedHeartMax 3, hearts go from 2 to 6, four more, and then stop.
        Assert.Equal(6, HHOGUI.CurrentHearts);
    }

    [Fact]
    public void EndlessDeathAwardsPointsByWave()
    {
        foreach (var (wave, points) in new[] { (9, 0), (15, 2), (30, 14) })
        {
            var p = J01_LANRAVANControllerTest.Stand();
            // Textures wave0 to wave30 let the wave number pick its own image.
            p.WaveNumberTexture = Dungeon.Textures("wave", 31);
            LANRAVANGeneralCommands.EndlessMode = 1;
            LANRAVANEndlessMode.WaveCount = wave;
            HHOGUI.CurrentHearts = 0;
            Engine.Step();
            // Waves 9, 15 and 30 give 0, 2 and 14 points.
            Assert.Equal(points, LANRAVANGeneralCommands.UnlockablePoints);
            Assert.Equal("wave" + wave, p.WaveText[1].GetComponent<Renderer>().material.mainTexture.name);
        }
    }
}
