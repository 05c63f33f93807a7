/*
 * Tests how LANRAVANGeneralCommands starts a hallway from saved and static state. Saved keys load
 * points and TierHelp, and LANRAVAN.SPU starts the run at stage 11 in Hall3 with a weapon from 38
 * to 40, then is cleared. AllyID activates an ally, holding the comma lowers ambient light, and
 * EraseAll clears the points. Endless mode shows its map at difficulty 0 with seven max hearts.
 */
using UnityEngine;
using Xunit;

public class J34_UnlockProgressTest
{
    /// <summary>
    /// Hallway skips Dungeon.Start, so each test calls it first and sets prefs or statics in
    /// between.
    /// </summary>
    static LANRAVANGeneralCommands Hallway()
    {
        Dungeon.Storage(); Dungeon.Floor(-40, 10);
        return Dungeon.Player(-32, 0).GetComponent<LANRAVANGeneralCommands>();
    }

    [Fact]
    public void SavedUnlocksLoadStrikePackageStartsInBasementsAllyJoinsAndEraseAllClears()
    {
        Dungeon.Start();
        PlayerPrefs.SetInt("LANRAVAN.UP", 7); PlayerPrefs.SetInt("LANRAVAN.FWU", 5); PlayerPrefs.SetInt("LANRAVAN.SPU", 1);
        var commands = Hallway();
        LANRAVANGeneralCommands.AllyID = 3; RenderSettings.ambientIntensity = 1;
        Engine.Run(1);
        Assert.Equal(7, LANRAVANGeneralCommands.UnlockablePoints);
        // The saved 5 appears as TierHelp[1].
        Assert.Equal(new[] { 3, 5, 0, 0, 0, 0, 0 }, LANRAVANGeneralCommands.TierHelp);
        Assert.Equal(11, LANRAVANDoorCommand.StagesGoneThrough);
        Assert.InRange(HHOGUI.WeaponSlot1ID, 38, 40);
        Assert.NotNull(GameObject.Find("Hall3(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("LANRAVAN.SPU"));
        // AllyID 3 activates Allies[2], as AllyID 2 activated Allies[1] in J33.
        Assert.True(commands.Allies[2].activeSelf);
        // Holding the comma for 0.5 s brings ambientIntensity from 1 to about 0.5.
        Engine.Press(","); Engine.Run(0.5f);
        Assert.InRange(RenderSettings.ambientIntensity, 0.45f, 0.55f);
        commands.EraseAll = true;
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("LANRAVAN.UP"));
    }

    [Fact]
    public void EndlessStartShowsItsMapOnEasyWithFourMoreHearts()
    {
        Dungeon.Start();
        LANRAVANGeneralCommands.EndlessMode = 1; LANRAVANGeneralCommands.GameDifficulty = 2;
        var commands = Hallway();
        commands.EndlessModeMap = new GameObject("EndlessMap");
        commands.EndlessModeMap.SetActive(false);
        Engine.Run(0.5f);
        Assert.True(commands.EndlessModeMap.activeSelf);
        Assert.True(commands.MainFloor == null);
        // Endless start drops difficulty 2 to 0 and removes MainFloor. MaxHearts 7 is four above
        // the 3 implied by J24, where one added heart gives 4.
        Assert.Equal(0, LANRAVANGeneralCommands.GameDifficulty);
        Assert.Equal(7, HHOGUI.MaxHearts);
    }
}
