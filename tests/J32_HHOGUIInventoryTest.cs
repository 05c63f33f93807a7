/*
 * Drives the HHOGUI inventory and menu by clicking GUI rect centres. The inventory button pauses
 * time, a slot shows weapon stats, b closes it, k selects weapon slot 2, and a head buff raises
 * MaxHearts. The menu test checks that saving is refused with an enemy present or in endless mode
 * and writes LANRAVAN.S1-2 otherwise, then quits to the main menu with time restored.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J32_HHOGUIInventoryTest
{
    // A GUI rect's middle (GUI y down from the top) clicked in screen pixels (y up).
    static void Click(float x, float y, float w, float h)
    {
        // For example, Click(2, 134, 180, 30) presses (92, Screen.height - 149).
        Engine.Click(x + w / 2, Screen.height - (y + h / 2));
        // Two steps give the GUI a frame to handle the click before the checks.
        Engine.Step(); Engine.Step();
    }
    static HHOGUI Scene()
    {
        Dungeon.Start(); Dungeon.Storage(); Dungeon.Floor(-40, 10);
        var gui = Dungeon.Player(-32, 0).GetComponent<HHOGUI>();
        Engine.Run(0.5f);
        return gui;
    }

    [Fact]
    public void InventoryButtonStopsTimeSlotsShowStatsMenuKeyClosesAndKSwitchesWeapons()
    {
        var gui = Scene();
        // This rect opens the inventory and sets timeScale to 0.
        Click(2, 134, 180, 30);
        Assert.True(HHOGUI.InventoryActive);
        Assert.Equal(0, Time.timeScale);
        // The 70 by 70 slot shows weapon 0's stats text.
        Click(112, 154, 70, 70);
        Assert.Contains("weapon 0\n DAMAGE: 10         \n SPEED: 0.3 seconds\n RANGE: 1.5         \n KNOCKBACK: 3         ", Engine.Shown);
        Engine.Press("b"); Engine.Step(); Engine.Release("b"); Engine.Step();
        Assert.False(HHOGUI.InventoryActive);
        Assert.Equal(1, Time.timeScale);
        HHOGUI.WeaponSlot2ID = 7;
        Engine.Run(0.5f); // the Inventory click was also Fire1: the attack ends
        Engine.Press("k"); Engine.Step(); Engine.Release("k"); Engine.Step();
        Assert.Equal(2, HHOGUI.WeaponSlotSelected);
        Assert.Equal(7, LANRAVANController.CurrentWeaponEquipped);
        gui.CostumeBuffIDs[3] = 1; gui.CostumeBuffAmounts[3] = 2; // head 3: two more hearts
        // UpdateCostume makes the new head apply within 0.1 s.
        HHOGUI.HeadSlotID = 3; HHOGUI.UpdateCostume = true;
        Engine.Run(0.1f);
        Assert.Equal(5, HHOGUI.MaxHearts);
    }

    [Fact]
    public void MenuSavesOnlyInAClearedHallwayNotInEndlessAndQuitsToMainMenu()
    {
        Scene();
        // b opens the menu; the rect at (22, 314, 150, 70) is the save button.
        Engine.Press("b"); Engine.Step(); Engine.Release("b");
        Click(67, 429, 100, 50);
        var enemy = new GameObject("Enemy") { tag = "Enemy" };
        // With an Enemy-tagged object present, the save click shows menu 4. In endless mode it
        // shows menu 7 and writes nothing. With neither, it shows menu 3 and LANRAVAN.S1-2 becomes
        // 6.
        Click(22, 314, 150, 70);
        Assert.Contains("menu 4", Engine.Shown);
        Object.Destroy(enemy);
        LANRAVANGeneralCommands.EndlessMode = 1;
        Click(22, 314, 150, 70);
        Assert.Contains("menu 7", Engine.Shown);
        Assert.Equal(0, PlayerPrefs.GetInt("LANRAVAN.S1-2"));
        LANRAVANGeneralCommands.EndlessMode = 0;
        Click(22, 314, 150, 70);
        Assert.Contains("menu 3", Engine.Shown);
        Assert.Equal(6, PlayerPrefs.GetInt("LANRAVAN.S1-2"));
        // These two clicks load the main menu and put timeScale back at 1.
        Click(22, 234, 150, 70);
        Click(247, 294, 40, 40);
        Assert.Equal("LANRAVAN-MainMenu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }
}
