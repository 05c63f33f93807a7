/*
 * Drives the player with simulated key presses and timed engine runs, checking walking, facing,
 * leg animation frames, jumping, landing, the wall stop and the shift boost. Stand builds the
 * starting scene that the J02-J05 tests reuse. Tap presses a key for one step and releases it on
 * the next, so a single press is seen.
 */
using UnityEngine;
using Xunit;

public class J01_LANRAVANControllerTest
{
    // Shared by the J01-J05 tests: a fresh game, a floor (top y -0.5), the full player landed at x -32.
    internal static LANRAVANController Stand()
    {
        Dungeon.Start();
        Dungeon.Storage();
        Dungeon.Floor(-40, 10);
        var p = Dungeon.Player(-32, 0);
        Engine.Run(0.2f);
        return p;
    }
    /// <summary>
    /// The key is down for one step and up for the next, so handlers that react to a key going down
    /// see exactly one press.
    /// </summary>
    internal static void Tap(string key) { Engine.Press(key); Engine.Step(); Engine.Release(key); Engine.Step(); }
    /// <summary>
    /// Element 3 of RenderObject carries the legs; its texture name gives the current leg frame.
    /// </summary>
    static Texture Legs(LANRAVANController p) { return p.RenderObject[3].GetComponent<Renderer>().material.mainTexture; }

    [Fact]
    public void WalksFacesJumpsLandsAndStopsAtAWall()
    {
        var p = Stand();
        Dungeon.Box("Wall", -29, 0.5f, 1, 3);
        Assert.True(p.Grounded);
        Assert.Equal("legsidle0", Legs(p).name);

        Engine.Press("a");
        Engine.Run(0.4f);
        Assert.InRange(p.transform.position.x, -33.1f, -32.9f);
        // Facing left mirrors the sprite group with a negative x scale.
        Assert.Equal(-1, p.GroupedTextures.transform.localScale.x);
        var frame = Legs(p).name;
        Assert.StartsWith("legswalk", frame);
        Engine.Run(0.1f);
        // The frame name changes within 0.1 s, which shows the walk animation is advancing.
        Assert.NotEqual(frame, Legs(p).name);
        Engine.Release("a");

        Tap("w");
        Engine.Run(0.1f);
        Assert.False(p.Grounded);
        Assert.True(p.transform.position.y > 0.3f);
        Assert.Equal("legsjump0", Legs(p).name);
        Engine.Run(1);
        Assert.True(p.Grounded);
        Assert.InRange(p.transform.position.y, -0.01f, 0.01f);

        Engine.Press("d");
        Engine.Run(3);
        Assert.Equal(1, p.GroupedTextures.transform.localScale.x);
        Assert.False(p.CanMoveRight);
        // The wall ray stops it short of the wall face (x -29.5) that the physics push-out alone would allow.
        Assert.InRange(p.transform.position.x, -30.1f, -29.96f);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void JumpsOnlyWhenGroundedAndShiftBoostCostsABarPoint()
    {
        var p = Stand();
        var body = p.GetComponent<Rigidbody>();
        Tap("space");
        Engine.Run(0.2f);
        float vy = body.velocity.y;
        Tap("w");
        // A jump tap in midair leaves gravity in charge, so velocity.y keeps falling.
        Assert.True(body.velocity.y < vy);

        Engine.Run(1);
        HHOGUI.CurrentBar = 0;
        Engine.Press("d");
        Tap("left shift");
        float x = p.transform.position.x;
        Engine.Run(0.5f);
        // With no bar points the boost adds nothing: 1.25 units in 0.5 s is the plain 2.5 units
        // per second.
        Assert.Equal(1.25f, p.transform.position.x - x, 2);
        HHOGUI.CurrentBar = 1;
        Tap("left shift");
        // One bar point is spent, and speed rises to 3.5 units per second (1.75 units in 0.5 s).
        Assert.Equal(0, HHOGUI.CurrentBar);
        x = p.transform.position.x;
        Engine.Run(0.5f);
        Assert.Equal(1.75f, p.transform.position.x - x, 2);
    }
}
