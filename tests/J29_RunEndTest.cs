/*
 * Tests the end of a run at LANRAVANEndingPodium. Ending builds a LANRAVANEndingCommand with
 * hidden points and text objects, sets stage and difficulty, and presses q at the podium. The
 * checks cover the points awarded, which of the seven points objects lights, the saved points, the
 * timed texts and the load of the main menu.
 */
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J29_RunEndTest
{
    static LANRAVANEndingCommand Ending(bool finalBossDoor, int stage, int difficulty)
    {
        var e = new GameObject("Ending").AddComponent<LANRAVANEndingCommand>();
        // Seven points objects, of which the award selects one: 2 points light [1], 6 light [4]
        // and 15 light [6].
        e.PrivateNumberAmount = Fill(7, i => Hidden(e.gameObject, "Points" + i));
        e.PrivateText1 = Hidden(e.gameObject, "Text1"); e.PrivateText2 = Hidden(e.gameObject, "Text2");
        e.PrivateDevelopmentText = Hidden(e.gameObject, "Development");
        var go = At("Podium", -32);
        var p = go.AddComponent<LANRAVANEndingPodium>();
        p.NText = Child(go, "N", 0, 1); p.FinalBossDoor = finalBossDoor;
        LANRAVANDoorCommand.StagesGoneThrough = stage; LANRAVANGeneralCommands.GameDifficulty = difficulty;
        LANRAVANGeneralCommands.UnlockablePoints = 0;
        Engine.Step();
        Key("q");
        return e;
    }

    [Fact]
    public void PodiumEndsTheRunWithPointsSavedAndGoesToTheMainMenu()
    {
        var p = Scene().transform;
        // Stage 5 at difficulty 1 earns 2 points.
        var e = Ending(false, 5, 1);
        Assert.Equal(2, LANRAVANGeneralCommands.UnlockablePoints);
        Assert.True(e.PrivateNumberAmount[1].activeSelf && e.PrivateText1.activeSelf);
        Assert.True(LANRAVANController.Pathetic);
        Assert.False(HHOGUI.ShowGUI);
        // By 5.8 s the player is at x -1, Text2 shows and the points are stored under LANRAVAN.UP.
        // By 8.3 s the main menu loads with the GUI back on.
        Engine.Run(5.8f);
        Assert.Equal(-1, p.position.x);
        Assert.True(e.PrivateText2.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("LANRAVAN.UP"));
        Engine.Run(2.5f);
        Assert.Equal("LANRAVAN-MainMenu", Application.loadedLevelName);
        Assert.True(HHOGUI.ShowGUI);
    }

    [Fact]
    public void DeepHardRunScoresMoreAndTheFinalBossDoorShowsTheDevelopmentText()
    {
        Scene();
        // Stage 14 at difficulty 3 earns 15 points.
        var e = Ending(true, 14, 3);
        Assert.Equal(15, LANRAVANGeneralCommands.UnlockablePoints);
        Assert.True(e.PrivateNumberAmount[6].activeSelf);
        // The final boss door shows the development text from 5.8 s until Text2 replaces it by 9.3
        // s, so the menu loads by 11.9 s instead of 8.3 s.
        Engine.Run(5.8f);
        Assert.True(e.PrivateDevelopmentText.activeSelf);
        Assert.False(e.PrivateText2.activeSelf);
        Engine.Run(3.5f);
        Assert.False(e.PrivateDevelopmentText.activeSelf);
        Assert.True(e.PrivateText2.activeSelf);
        Engine.Run(2.6f);
        Assert.Equal("LANRAVAN-MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TwelveStagesCountAsADeepRun()
    {
        Scene();
        // Stage 12 at difficulty 1 already earns 6 points, against 2 at stage 5.
        var e = Ending(false, 12, 1);
        Assert.Equal(6, LANRAVANGeneralCommands.UnlockablePoints);
        Assert.True(e.PrivateNumberAmount[4].activeSelf);
    }
}
