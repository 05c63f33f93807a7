/*
 * Tests for ShipTest. Each test builds a ship at the origin with four guns, places a target,
 * advances the Engine by simulated seconds, then checks shells, gun and turret angles, and
 * movement. The first test checks which guns fire at a starboard target and how far they pitch. It
 * then clicks on the sea, which creates a ShipPoint object that is removed once the ship comes
 * near it, and checks that the ship then stops. The second test moves the target from port to
 * starboard. The helpers Part, ClickAhead and Off are also used by the U-boat test.
 */
using UnityEngine;
using Xunit;

public class J55_ShipTestTest
{
    /// <summary>
    /// World position is set before parenting, and assigning Transform.parent keeps the world
    /// position, so a child part such as a Turret under its MainGun takes x and z as world
    /// coordinates, not as offsets.
    /// </summary>
    internal static Transform Part(string name, Transform parent, float x, float z)
    {
        var t = new GameObject(name).transform;
        t.position = new Vector3(x, 0, z);
        t.parent = parent;
        return t;
    }

    // A camera 150 above the origin looking down; a click at (469, 577) is (20, 3, 80) on the sea.
    internal static GameObject ClickAhead()
    {
        var cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 150, 0);
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        Engine.Click(469, 577);
        Engine.Step();
        var point = GameObject.Find("ShipPoint");
        // With precision 0 the distance is rounded to a whole number, so the point must lie within
        // 0.5 of (20, 3, 80).
        Assert.Equal(0, Vector3.Distance(point.transform.position, new Vector3(20, 3, 80)), 0);
        return point;
    }

    // Horizontal angle between where t faces and where the target lies.
    internal static float Off(Transform t, Vector3 target)
    {
        Vector3 f = t.forward, d = target - t.position;
        // Zeroing both heights means a raised barrel or a target at another height adds no angle;
        // only the yaw difference counts.
        f.y = d.y = 0;
        return Vector3.Angle(f, d);
    }

    /// <summary>
    /// Instantiated prefabs are named with a "(Clone)" suffix, so filtering by name keeps only
    /// fired shells.
    /// </summary>
    static GameObject[] Shells() { return System.Array.FindAll(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Shell(Clone)"); }

    // A ship at the origin heading +z with its four guns, the target at (x, 0, 0).
    static ShipTest Ship(float x)
    {
        // Reset comes first so that objects and time from an earlier test do not leak into this
        // ship's scene.
        Engine.Reset();
        var ship = new GameObject("Ship").AddComponent<ShipTest>();
        ship.yourObject = Engine.Prefab(new GameObject("Point"));
        ship.Shell = Engine.Prefab(new GameObject("Shell"));
        ship.TargetedEnemy = Part("Enemy", null, x, 0).gameObject;
        ship.GunOperationable = new int[4];
        ship.MainGunCanFire = new[] { 1, 1, 1, 1 };
        ship.MainGunToShoot = new int[4];
        ship.FirstShot = new int[4];
        ship.Distance = new float[4];
        ship.RandomNumber = new[] { 0.1f, 0.2f, 0 };
        ship.GunIdleLocations = new Transform[4];
        ship.MainGun = new Transform[4];
        ship.Turret = new Transform[4];
        ship.MainGunShellSpawns = new Transform[8];
        // Index 0 is the bow gun (z 10), 1 the starboard gun (x 3), 2 the port gun (x -3) and 3
        // the stern gun (z -10); for example, the bow gun's idle point is at z = 10 * 1.5 + 5 =
        // 20.
        float[] gx = { 0, 3, -3, 0 }, z = { 10, 0, 0, -10 };
        for (int i = 0; i < 4; i++)
        {
            ship.GunIdleLocations[i] = Part("Idle", ship.transform, gx[i], z[i] * 1.5f + 5);
            ship.MainGun[i] = Part("Gun", ship.transform, gx[i], z[i]);
            ship.Turret[i] = Part("Turret", ship.MainGun[i], gx[i], z[i]);
            for (int s = 0; s < 2; s++)
                ship.MainGunShellSpawns[2 * i + s] = Part("Spawn", ship.Turret[i], gx[i] + s - 0.5f, z[i] + 2);
        }
        return ship;
    }

    [Fact]
    public void TurretsAimAndFireAtTheTargetAndAClickSendsTheShipThere()
    {
        var ship = Ship(40);
        Engine.Run(3.2f);
        // The target lies to starboard: the bow, starboard and stern guns fire, the port gun idles.
        var shells = Shells();
        Assert.Equal(3, shells.Length);
        foreach (var shell in shells) Assert.InRange(Off(shell.transform, new Vector3(40, 0, 0)), 0, 2);
        // The idle port gun must face its own idle location within 1 degree instead of facing the
        // target.
        Assert.InRange(Off(ship.MainGun[2], ship.GunIdleLocations[2].position), 0, 1);
        // Unity reports upward pitch as a negative x wrapped into 0–360, so 350–356 means the bow
        // turret is raised by 4 to 10 degrees.
        Assert.InRange(ship.Turret[0].eulerAngles.x, 350, 356);
        var point = ClickAhead();
        Engine.Run(12f);
        Assert.InRange(ship.CurrentSpeed, 8, 11);
        // The click point lies about 14 degrees to starboard of the bow (atan(20/80)), so a yaw of
        // 2–10 means the ship is still turning toward it.
        Assert.InRange(ship.transform.eulerAngles.y, 2, 10);
        // Unity's == treats a destroyed object as null, which shows that the point was removed
        // after the ship reached it.
        Assert.True(point == null);
        Engine.Run(7f);
        Assert.Equal(0, ship.CurrentSpeed);
        Vector3 stop = ship.transform.position;
        Engine.Run(1f);
        Assert.Equal(stop, ship.transform.position);
        Assert.InRange(Vector3.Distance(stop, new Vector3(20, 3, 80)), 15, 30);
    }

    [Fact]
    public void ThePortGunStopsFiringWhenTheTargetCrossesToStarboard()
    {
        var ship = Ship(-40);
        // Counts shells lying within 3 of the given gun; a shell still this close can only be one
        // that gun has just fired.
        System.Func<int, int> near = gun => System.Array.FindAll(Shells(), g => Vector3.Distance(g.transform.position, ship.MainGun[gun].position) < 3).Length;
        Engine.Run(3.2f);
        Assert.True(near(2) > 0);
        // Clearing the earlier shells means the later counts only include shots fired after the
        // target moves.
        foreach (var shell in Shells()) Object.Destroy(shell);
        ship.TargetedEnemy.transform.position = new Vector3(40, 0, 0);
        Engine.Run(3.2f);
        Assert.Equal(0, near(2));
        Assert.True(near(1) > 0);
    }
}
