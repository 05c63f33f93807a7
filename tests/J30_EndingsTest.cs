/*
 * Tests the two endings. An x press beside the Enemy-TrueCrytpo body sets UnlockablePoints to 50,
 * saves them, shows BlackScreen and hides the GUI. LANRAVANEndingMovie then shows its rooms about
 * 4 s apart before loading the main menu. LANRAVANEnding2 swaps the Billy textures on a timer,
 * then shows EndScreen.
 */
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J30_EndingsTest
{
    [Fact]
    public void HittingTheTrueCryptoPlaysTheEndingMovie()
    {
        Scene();
        var m = At("Movie", 0).AddComponent<LANRAVANEndingMovie>();
        m.BlackScreen = Hidden(m.gameObject, "Black");
        m.Rooms = Fill(3, i => Hidden(m.gameObject, "Room" + i));
        m.AudioClips = Clips("ending", 2);
        // The body sits at x -31, one unit from the player at -32, within reach of the x press.
        Body("Enemy-TrueCrytpo", "Enemy", -31, 0).AddComponent<HHOFAI>().enabled = false;
        LANRAVANGeneralCommands.UnlockablePoints = 0;
        Key("x"); Engine.Run(0.3f);
        Assert.Equal(50, LANRAVANGeneralCommands.UnlockablePoints);
        Assert.Equal(50, PlayerPrefs.GetInt("LANRAVAN.UP"));
        Assert.True(m.BlackScreen.activeSelf);
        Assert.False(HHOGUI.ShowGUI);
        // The rooms show at about 5.8, 9.8 and 13.8 s after the press, with Room0 hidden once
        // Room1 shows. The menu has loaded by 23.8 s.
        Engine.Run(5.5f);
        Assert.True(m.Rooms[0].activeSelf);
        Engine.Run(4);
        Assert.True(m.Rooms[1].activeSelf);
        Assert.False(m.Rooms[0].activeSelf);
        Engine.Run(4);
        Assert.True(m.Rooms[2].activeSelf);
        Engine.Run(10);
        Assert.Equal("LANRAVAN-MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void BillyBlinksThenTheEndScreenShows()
    {
        Start();
        var e = At("Ending", 0).AddComponent<LANRAVANEnding2>();
        e.AudioClips = Clips("end", 1); e.BillyTextures = Textures("billy", 2);
        e.Billy = new GameObject("Billy"); e.Billy.AddComponent<Renderer>();
        e.EndScreen = new GameObject("EndScreen"); e.EndScreen.SetActive(false);
        // Texture 1 shows by 6.1 s, texture 0 by 8.1 s and texture 1 again by 9.1 s. EndScreen
        // shows only by 11.1 s, when the Ending object is inactive.
        Engine.Run(6.1f);
        Assert.Equal(e.BillyTextures[1], Tex(e.Billy));
        Engine.Run(2);
        Assert.Equal(e.BillyTextures[0], Tex(e.Billy));
        Engine.Run(1);
        Assert.Equal(e.BillyTextures[1], Tex(e.Billy));
        Assert.False(e.EndScreen.activeSelf);
        Engine.Run(2);
        Assert.True(e.EndScreen.activeSelf);
        Assert.False(e.gameObject.activeSelf);
    }
}
