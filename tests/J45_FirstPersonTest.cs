/*
 * Walks a first-person player over a wide floor box and checks that it moves along its facing at a
 * steady height. The head must bob while walking and rest at local y 2 when stopped. A jump must
 * rise and land back where it started, and a wall must stop the player while walking away does
 * not.
 */
using UnityEngine;
using Xunit;

public class J45_FirstPersonTest
{
    [Fact]
    public void WalksAlongFacingJumpsBackToFloorAndHeadBobs()
    {
        Engine.Reset();
        var floor = new GameObject("Floor").AddComponent<BoxCollider>();
        floor.size = new Vector3(100, 1, 100);
        var player = new GameObject("Player").AddComponent<FPSInputController>().transform;
        player.position = new Vector3(0, 1.5f, 0);
        // Yaw 90 faces +x, so forward input should change only x.
        player.rotation = Quaternion.Euler(0, 90, 0);
        var head = new GameObject("Head").AddComponent<BobHead>().transform;
        head.parent = player;

        Engine.SetAxis("Vertical", 1);
        float low = 9, high = 0;
        for (int i = 0; i < 50; i++)
        {
            Engine.Step();
            low = Mathf.Min(low, head.localPosition.y);
            high = Mathf.Max(high, head.localPosition.y);
        }
        Assert.InRange(player.position.x, 5.8f, 6.2f);
        Assert.Equal(0, player.position.z, 3);
        Assert.Equal(1.5f, player.position.y, 3);
        Assert.Equal(player.position.x, head.position.x, 3);
        // The head's local y is expected to swing below 1.85 and above 2.15 around its rest height
        // of 2.
        Assert.True(low < 1.85f && high > 2.15f);

        Engine.SetAxis("Vertical", 0);
        Engine.Step();
        Assert.Equal(2, head.localPosition.y);
        float x = player.position.x;
        Engine.Press("space");
        Engine.Run(0.3f);
        Assert.True(player.position.y > 2.5f);
        Engine.Release("space");
        Engine.Run(1.5f);
        Assert.Equal(1.5f, player.position.y, 3);
        // The jump is made standing still, so x must not drift.
        Assert.Equal(x, player.position.x, 3);

        // A wall ahead (face at x 8.5) stops it half a metre short; turned away, it walks on.
        new GameObject("Wall").AddComponent<BoxCollider>().transform.position = new Vector3(9, 1.5f, 0);
        Engine.SetAxis("Vertical", 1);
        Engine.Run(1);
        Assert.InRange(player.position.x, 7.85f, 8);
        player.rotation = Quaternion.Euler(0, -90, 0);
        Engine.Run(0.5f);
        Assert.InRange(player.position.x, 4.9f, 5.1f);
    }
}
