/*
 * Tests a pair of LANRAVANDoor objects. The hallway's entry door spawns RoomToSpawn, moves the
 * player to the room's door at x 11, hides the hall and heals. The room's exit door stays shut
 * while an Enemy-tagged object is inside; once it is gone, it returns the player to x -32, shows
 * the hall and hides the room. A second entry moves the player without healing.
 */
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J26_LANRAVANDoorTest
{
    /// <summary>
    /// The door object is its own Door, so texture checks read its Renderer.
    /// </summary>
    static LANRAVANDoor Door(GameObject room, float x, bool entering)
    {
        var go = Drawn(room, "Door");
        go.transform.localPosition = new Vector3(x, 0, 0);
        var d = go.AddComponent<LANRAVANDoor>();
        d.EnteringRoom = entering; d.Door = go; d.DoorTexture = Textures("door", 2);
        d.Q = Child(go, "Q", 0, 1); d.Audio = Asset("Creak");
        return d;
    }

    [Fact]
    public void EnteringHealsOnceAndTheWayBackOpensWhenNoEnemiesAreLeft()
    {
        var p = Scene().transform;
        var hall = new GameObject("Hall");
        var entry = Door(hall, -32, true);
        var room = new GameObject("SideRoom");
        Door(room, 11, false);
        Child(room, "Foe", 0, 0).tag = "Enemy";
        entry.RoomToSpawn = Engine.Prefab(room);
        LANRAVANGeneralCommands.GameDifficulty = 1;
        Engine.Step();
        HHOGUI.CurrentHearts = 1;
        Key("q"); Engine.Run(0.2f);
        // The first entry at GameDifficulty 1 heals from 1 to 4.
        Assert.Equal(4, HHOGUI.CurrentHearts);
        Assert.Equal(11, p.position.x);
        Assert.False(hall.activeSelf);
        Assert.True(entry.SideRoom.activeSelf);
        var exit = entry.SideRoom.transform.Find("Door").GetComponent<LANRAVANDoor>();
        // While Foe exists, q only sets DoorTexture[1] and leaves the player at 11.
        Key("q"); Engine.Run(0.2f);
        Assert.Equal(exit.DoorTexture[1], Tex(exit.Door));
        Assert.Equal(11, p.position.x);
        // Object.Destroy takes effect at the end of the frame, so a step runs before the next
        // press.
        Object.Destroy(entry.SideRoom.transform.Find("Foe").gameObject);
        Engine.Step();
        Key("q"); Engine.Run(0.2f);
        Assert.Equal(exit.DoorTexture[0], Tex(exit.Door));
        Assert.Equal(-32, p.position.x);
        Assert.True(hall.activeSelf && LANRAVANDoorCommand.InHallway);
        Assert.False(entry.SideRoom.activeSelf);
        HHOGUI.CurrentHearts = 1;
        // Entering again moves the player to 11, but hearts stay 1.
        Key("q"); Engine.Run(0.2f);
        Assert.Equal(11, p.position.x);
        Assert.Equal(1, HHOGUI.CurrentHearts);
    }
}
