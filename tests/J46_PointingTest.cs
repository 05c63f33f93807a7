/*
 * Puts a tracking camera at the origin and a player at (5, 0, 10). The flashlight must point at
 * the mouse's world point, the arrow at (0, 0, 10) must turn its right side up, and the eye must
 * face the player, also after the player moves to (-3, 0, 0). The flying camera is driven with w
 * and q for a second, then with e and c for half a second, and no log line may appear.
 */
using UnityEngine;
using Xunit;

public class J46_PointingTest
{
    static bool Near(Vector3 a, Vector3 b) { return (a - b).magnitude < 0.01f; }

    [Fact]
    public void ObjectsPointAtMouseAndPlayerAndTheCameraFlies()
    {
        Engine.Reset();
        var cam = new GameObject("Cam") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<MousePosition>();
        var player = new GameObject("P") { tag = "Player" };
        player.AddComponent<BoxCollider>();
        player.transform.position = new Vector3(5, 0, 10);
        var light = new GameObject("L").AddComponent<FlashlightPoint>();
        var arrow = new GameObject("A").AddComponent<LookAtMouse>();
        arrow.transform.position = new Vector3(0, 0, 10);
        var eye = new GameObject("E").AddComponent<LookAtPlayer>();
        new GameObject("T").AddComponent<Test>().Player = player.transform;
        var fly = new GameObject("F").AddComponent<TempCamScript>();
        Engine.MouseAt(400, 500);
        Engine.Step();
        // The mouse pixel is pushed 10 units into the scene; the light sits at the origin, so the
        // direction to this point is its aim.
        Vector3 aim = cam.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(400, 500, 10));
        Assert.True(Near(light.transform.forward, aim.normalized));
        Assert.True(Near(arrow.transform.right, Vector3.up));
        Assert.True(Near(eye.transform.forward, new Vector3(5, 0, 10).normalized));
        player.transform.position = new Vector3(-3, 0, 0);
        Engine.Press("w"); Engine.Press("q");
        Engine.Run(1f);
        Assert.True(Near(eye.transform.forward, Vector3.left));
        Assert.True(Near(fly.transform.position, new Vector3(0, 20, 50)));
        Engine.Release("w"); Engine.Release("q"); Engine.Press("e"); Engine.Press("c");
        Engine.Run(0.5f);
        Assert.Equal(0, fly.transform.position.y, 3);
        Assert.Equal(125, fly.transform.eulerAngles.y, 1);
        Assert.Empty(Engine.Log);
    }
}
