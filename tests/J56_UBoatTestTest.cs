/*
 * Tests UBoatTest, which has a single gun. After 3 seconds the boat must have set AngledUp and
 * turned within 3 degrees of the target without firing. The shell appears only in the next 3
 * seconds and must head at the target. A click then sends the boat forward, and it later comes to
 * a full stop.
 */
using UnityEngine;
using Xunit;

public class J56_UBoatTestTest
{
    [Fact]
    public void TurnsToTheTargetFiresItsGunAndAClickSendsItThere()
    {
        Engine.Reset();
        var boat = new GameObject("Ship").AddComponent<UBoatTest>();
        boat.yourObject = Engine.Prefab(new GameObject("Point"));
        boat.Shell = Engine.Prefab(new GameObject("Shell"));
        var target = new Vector3(10, 0, 30);
        boat.TargetedEnemy = J55_ShipTestTest.Part("Enemy", null, 10, 30).gameObject;
        boat.MainGunCanFire = 1;
        boat.RandomNumber = new[] { 0.01f, 0.02f, 0 };
        // The gun, turret and spawn sit in a line ahead of the boat along +z, with the spawn 2
        // beyond the turret.
        boat.MainGun = J55_ShipTestTest.Part("Gun", boat.transform, 0, 5);
        boat.Turret = J55_ShipTestTest.Part("Turret", boat.MainGun, 0, 5);
        boat.MainGunShellSpawn = J55_ShipTestTest.Part("Spawn", boat.Turret, 0, 7);
        Engine.Run(3f);
        Assert.True(boat.AngledUp);
        Assert.InRange(J55_ShipTestTest.Off(boat.transform, target), 0, 3);
        // Assert.Null is given Find's result, which is null when no object by that name exists, so
        // no shell has been fired yet.
        Assert.Null(GameObject.Find("Shell(Clone)"));
        Engine.Run(3f);
        var shell = GameObject.Find("Shell(Clone)").transform;
        Assert.InRange(J55_ShipTestTest.Off(shell, target), 0, 4);
        var point = J55_ShipTestTest.ClickAhead();
        Engine.Run(13f);
        Assert.True(point == null); // it came within 25 of the point
        Assert.True(boat.CurrentSpeed > 5);
        Engine.Run(8f);
        Assert.Equal(0, boat.CurrentSpeed);
        Vector3 stop = boat.transform.position;
        Engine.Run(1f);
        Assert.Equal(stop, boat.transform.position);
    }
}
