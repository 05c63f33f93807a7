/*
 * Drives the music controller through the game's static state one change at a time and reads which
 * of its seven tracks is active. Each later condition is expected to win over the earlier ones,
 * which stay set: the shop gives track 3, costume 9 in slots 0 and 2 gives track 2, the boss room
 * gives track 1, and 22 and 23 stages give tracks 4 and 5. Once m turns the music off and on again
 * with 26 stages, track 6 plays. The second test checks that one music ball appears after a wait
 * while one random clip plays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J38_MusicTest
{
    static GameObject[] Inactive(string name, int n)
    {
        return Dungeon.Fill(n, i => { var g = new GameObject(name + i); g.SetActive(false); return g; });
    }
    static int Count(GameObject[] objects) { return objects.Count(o => o.activeSelf); }

    [Fact]
    public void TrackFollowsStageBossSpaceCostumeAndShopAndMTogglesIt()
    {
        Dungeon.Start();
        LANRAVANController.StaticCostumeIDs = new int[4];
        var music = new GameObject("Music").AddComponent<LANRAVANMusicControl>();
        music.Music = Inactive("Track", 7);
        string Playing()
        {
            Engine.Step();
            return string.Concat(music.Music.Select(m => m.activeSelf ? "1" : "0"));
        }
        Assert.Equal("1000000", Playing());
        LANRAVANDoorCommand.InShop = true;
        Assert.Equal("0001000", Playing());
        LANRAVANController.StaticCostumeIDs[0] = LANRAVANController.StaticCostumeIDs[2] = 9;
        Assert.Equal("0010000", Playing());
        LANRAVANDoorCommand.InsideBossRoom = true;
        Assert.Equal("0100000", Playing());
        LANRAVANDoorCommand.StagesGoneThrough = 22;
        Assert.Equal("0000100", Playing());
        LANRAVANDoorCommand.StagesGoneThrough = 23;
        Assert.Equal("0000010", Playing());
        LANRAVANDoorCommand.StagesGoneThrough = 26;
        Engine.Press("m");
        Assert.Equal("0000000", Playing());
        // A release and a frame come between the presses so that the second press is a new
        // key-down.
        Engine.Release("m"); Engine.Step(); Engine.Press("m");
        Assert.Equal("0000001", Playing());
    }

    [Fact]
    public void OneMusicBallAppearsAfterTheWaitAndARandomClipPlays()
    {
        Dungeon.Start();
        var balls = new GameObject("Balls").AddComponent<LANRAVANMusicBallActive>();
        balls.MusicBalls = Inactive("Ball", 3);
        var audio = new GameObject("Audio").AddComponent<AudioSource>();
        var clips = Dungeon.Clips("creak", 3);
        audio.gameObject.AddComponent<LANRAVANRandomAudio>().Audio = clips;
        Engine.Run(0.9f);
        Assert.Equal(0, Count(balls.MusicBalls));
        Engine.Run(2);
        Assert.Equal(1, Count(balls.MusicBalls));
        Assert.Contains(audio.Played.Single(), clips);
    }
}
