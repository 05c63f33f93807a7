/*
 * Checks the HHOGUI HUD: one button, then bar, heart and mana icons in that order. Nothing is
 * drawn while ShowGUI is off or the player is Dead.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J31_HHOGUIHudTest
{
    [Fact]
    public void HudDrawsIconsByCountsAndHidesWhenOffOrDead()
    {
        Dungeon.Start(); Dungeon.Storage(); Dungeon.Floor(-40, 10); Dungeon.Player(-32, 0);
        Engine.Run(0.5f);
        HHOGUI.CurrentBar = 5; HHOGUI.CurrentHearts = 3; HHOGUI.CurrentMana = 4;
        Engine.Step();
        // Each icon holds two units, and its suffix is the units it shows: bar 5 = 2 + 2 + 1 over
        // seven icons, hearts 3 = 2 + 1 + 0, mana 4 = 2 + 2 + 0.
        Assert.Equal("button0 bar2 bar2 bar1 bar0 bar0 bar0 bar0 heart2 heart1 heart0 mana2 mana2 mana0",
            string.Join(" ", Engine.Drawn.Select(t => t.name)));
        HHOGUI.ShowGUI = false; Engine.Step();
        Assert.Empty(Engine.Drawn);
        HHOGUI.ShowGUI = true; LANRAVANController.Dead = true; Engine.Step();
        Assert.Empty(Engine.Drawn);
    }
}
