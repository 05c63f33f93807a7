/*
 * Builds a small main menu in front of a camera and clicks its boxes on screen. The tests check
 * that menu buttons swap screens, that the mode list shows only unlocked difficulties, that a load
 * button fades out and opens the game scene, and that the quit button quits only after its fade.
 * MenuScene.Click projects through Camera.main, so each test here calls Dungeon.Start and then
 * MenuScene.Camera before it adds buttons. Load adds the fade and rain objects a LANRAVANLoad
 * button needs.
 */
using UnityEngine;
using Xunit;

// The main menu's parts shared by the J33-J37 tests: a camera at z -10 looking down +z, and boxes
// in front of it clicked on screen through it.
static class MenuScene
{
    public static void Camera()
    {
        // The MainCamera tag is what makes this camera Camera.main, which Click uses for its
        // projection.
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
    }
    public static T Button<T>(float x, float y = 0) where T : Component
    {
        // The box takes the component's type name, and x (and y) keep the buttons of one test
        // apart on screen.
        return Dungeon.Box(typeof(T).Name, x, y, 1, 1).AddComponent<T>();
    }
    // The click's frame and the next, with the button up again.
    public static void Click(Component button)
    {
        // The button's centre in pixels, so the click lands on it wherever x placed it.
        var p = UnityEngine.Camera.main.WorldToScreenPoint(button.transform.position);
        Engine.Click(p.x, p.y);
        Engine.Step(); Engine.Step();
    }
}

public class J35_MainMenuTest
{
    static LANRAVANLoad Load(float x)
    {
        var load = MenuScene.Button<LANRAVANLoad>(x);
        // FadeOut starts inactive so a test can see the click turn it on.
        load.FadeOut = new GameObject("FadeOut");
        load.FadeOut.SetActive(false);
        load.RainAudioSource = new GameObject("Rain").AddComponent<AudioSource>().gameObject;
        return load;
    }

    [Fact]
    public void ButtonsSwitchScreensShowUnlockedDifficultiesAndStartTheRun()
    {
        Dungeon.Start(); MenuScene.Camera();
        var screen = new GameObject("Tutorial"); screen.SetActive(false);
        var tutorial = MenuScene.Button<LANRAVANMenuButton>(-2);
        tutorial.ScreenToOpen = screen; tutorial.ScreenToClose = new GameObject("Title"); tutorial.IsTutorial = true;
        MenuScene.Click(tutorial);
        Assert.True(screen.activeSelf);
        Assert.False(tutorial.ScreenToClose.activeSelf);
        Assert.True(LANRAVANGeneralCommands.FirstTimePlaying == 1 && LANRAVANGeneralCommands.SaveCurrentFunctions);

        var modes = new GameObject("Modes").AddComponent<LANRAVANMenu2Buttons>();
        modes.Buttons = Dungeon.Fill(4, i => new GameObject("Mode" + i));
        // With two difficulties unlocked, one frame later the four mode buttons are expected to be
        // on, off, on, off.
        LANRAVANGeneralCommands.DifficultyUnlocked = 2;
        Engine.Step();
        Assert.Equal(new[] { true, false, true, false }, System.Array.ConvertAll(modes.Buttons, b => b.activeSelf));

        var trials = Load(2);
        trials.DifficultyLevel = 2; trials.Trials = true; trials.SceneName = "LANRAVAN-Game";
        MenuScene.Click(trials);
        Assert.True(trials.FadeOut.activeSelf);
        Engine.Run(1);
        Assert.True(trials.RainAudioSource.GetComponent<AudioSource>().volume < 1);
        Engine.Run(1.5f);
        Assert.Equal("LANRAVAN-Game", Application.loadedLevelName);
        Assert.True(LANRAVANGeneralCommands.GameDifficulty == 2 && LANRAVANGeneralCommands.EndlessMode == 1);
    }

    [Fact]
    public void QuitButtonQuitsAfterTheFade()
    {
        Dungeon.Start(); MenuScene.Camera();
        var quit = Load(0);
        quit.Quit = true; quit.OpenAScene = false;
        MenuScene.Click(quit);
        Engine.Run(2);
        Assert.False(Engine.QuitRequested);
        Engine.Run(0.6f);
        Assert.True(Engine.QuitRequested);
    }
}
