/*
 * Lets a cube facing +z sense boxes 1.2 away and checks which way it turns. Blocked ahead and
 * left, it turns right; blocked on both sides, it keeps straight; blocked ahead and right, it
 * turns left; blocked only ahead, it turns the way RandomInt picks. Turning is also checked with
 * 0.01 s frames to show that it follows time and goes past half a turn.
 */
using UnityEngine;
using Xunit;

public class J51_ThatCubeTest
{
    // A cube with its own box at the origin, boxes at the given (x, z), 0.3 s run; returns the cube.
    static ThatCube Run(params float[] boxes)
    {
        Engine.Reset();
        var cube = new GameObject("Cube").AddComponent<ThatCube>();
        cube.gameObject.AddComponent<BoxCollider>();
        // The parameters pair up as (x, z) for each box.
        for (int i = 0; i < boxes.Length; i += 2)
            new GameObject("Box").AddComponent<BoxCollider>().transform.position = new Vector3(boxes[i], 0, boxes[i + 1]);
        Engine.Run(0.3f);
        return cube;
    }

    [Fact]
    public void BoxAheadAndLeftTurnsTowardTheSpaceOnTheRight()
    {
        var cube = Run(0, 1.2f, -1.2f, 0);
        Assert.True(cube.SpaceRight && !cube.SpaceLeft && !cube.SpaceForward);
        Assert.True(cube.transform.forward.x > 0.5f);
    }

    [Fact]
    public void OpenAheadStaysLeftOnlyTurnsLeftBothOpenTurnsTheRandomWay()
    {
        Assert.Equal(Vector3.forward, Run(1.2f, 0, -1.2f, 0).transform.forward);
        Assert.True(Run(0, 1.2f, 1.2f, 0).transform.forward.x < -0.5f);
        var cube = Run(0, 1.2f);
        Assert.True(cube.transform.forward.x * (cube.RandomInt == 1 ? 1 : -1) > 0.5f);
    }

    [Fact]
    public void TurnsByTimeNotByFrameAndPastAHalfTurn()
    {
        Engine.FrameTime = 0.01f;
        var cube = Run(0, 1.2f, -1.2f, 0);
        Engine.Run(0.9f);
        Engine.FrameTime = 0.02f;
        Assert.InRange(cube.transform.eulerAngles.y, 230, 240);
    }
}
