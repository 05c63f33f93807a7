/*
 * Saves a run through SaveCurrentFile and fakes a later session by resetting statics while keeping
 * the PlayerPrefs file. It then checks that LANRAVANContinue shows the continue button and that
 * LANRAVANLoad with ContinueGame reloads the game scene and restores the run. Finally,
 * DeleteCurrentFile hides continue again.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class J33_SaveContinueTest
{
    // The main menu's continue screen, opened: continue button, other buttons, Billy.
    static LANRAVANContinue ContinueScreen()
    {
        MenuScene.Camera();
        var screen = new GameObject("ContinueScreen");
        // AddComponent on an inactive object defers Awake and OnEnable until SetActive(true), so
        // the component starts with ContinueButton, OtherButtons and Billy already set.
        screen.SetActive(false);
        var c = screen.AddComponent<LANRAVANContinue>();
        c.ContinueButton = MenuScene.Button<LANRAVANLoad>(0).gameObject;
        c.OtherButtons = new GameObject("OtherButtons");
        c.Billy = new GameObject("Billy");
        screen.SetActive(true);
        return c;
    }

    [Fact]
    public void SavedRunContinuesInALaterSessionAndDeletingHidesContinue()
    {
        Dungeon.Start(); Dungeon.Storage(); Dungeon.Floor(-40, 10); Dungeon.Player(-32, 0);
        Engine.Run(0.5f);
        LANRAVANDoorCommand.StagesGoneThrough = 1; LANRAVANGeneralCommands.AllyID = 2;
        HHOGUI.Candies = 42; HHOGUI.Arrows = 17; HHOGUI.WeaponSlot1ID = 5; HHOGUI.AddedHeartMax = 2; HHOGUI.CurrentHearts = 3;
        LANRAVANGeneralCommands.SaveCurrentFile = true;
        Engine.Step();

        // A later session: statics back to their start values, the same PlayerPrefs file.
        string prefs = File.ReadAllText(Engine.PlayerPrefsPath);
        Dungeon.Start();
        File.WriteAllText(Engine.PlayerPrefsPath, prefs);
        Engine.Reset();
        var menu = ContinueScreen();
        Assert.True(menu.ContinueButton.activeSelf);
        var load = menu.ContinueButton.GetComponent<LANRAVANLoad>();
        load.ContinueGame = true; load.SceneName = "LANRAVAN-Game";
        load.FadeOut = new GameObject("FadeOut"); load.RainAudioSource = load.FadeOut.AddComponent<AudioSource>().gameObject;
        MenuScene.Click(load);
        // After 2.5 s the load has switched to LANRAVAN-Game, where a new hallway is built.
        Engine.Run(2.5f);
        Assert.Equal("LANRAVAN-Game", Application.loadedLevelName);

        Dungeon.Storage(); Dungeon.Floor(-40, 10); var player = Dungeon.Player(-32, 0);
        Engine.Run(1);
        // Stage 1 comes back as 2 and hearts 3 as 9, while candies, arrows and weapon slot 1
        // return unchanged. The stage-2 room is ShopHall0, as in J28.
        Assert.Equal(new[] { 2, 42, 17, 5, 9 }, new[] { LANRAVANDoorCommand.StagesGoneThrough, HHOGUI.Candies, HHOGUI.Arrows, HHOGUI.WeaponSlot1ID, HHOGUI.CurrentHearts });
        // AllyID 2 activates Allies[1].
        Assert.True(player.GetComponent<LANRAVANGeneralCommands>().Allies[1].activeSelf);
        Assert.NotNull(GameObject.Find("ShopHall0(Clone)"));

        LANRAVANGeneralCommands.DeleteCurrentFile = true;
        // Deleting runs inside the game scene; after it, a fresh menu no longer shows continue.
        Engine.Run(0.3f);
        Engine.Reset();
        Assert.False(ContinueScreen().ContinueButton.activeSelf);
    }
}
