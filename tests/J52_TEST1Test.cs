/*
 * A gun facing +x fires one round per press of left ctrl, with bullets moving at 20 along x, and
 * in automatic mode it fires while the key is held. After r, the clip stays as it was for 0.5 s
 * and is full at 24 by 1.1 s. The bullets are gone two seconds later.
 */
using UnityEngine;
using Xunit;

public class J52_TEST1Test
{
    [Fact]
    public void FiresOneOrAutomaticRoundsAlongTheBarrelAndReloadsTheClip()
    {
        Engine.Reset();
        var gun = new GameObject("Gun").AddComponent<TEST1>();
        gun.transform.rotation = Quaternion.Euler(0, 90, 0);
        gun.theBullet = Engine.Prefab(new GameObject("Bullet").AddComponent<Rigidbody>());
        Engine.Press("left ctrl");
        Engine.Run(1f);
        Assert.Equal(23, gun.RoundsInClip);
        Assert.Equal(20, GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody>().velocity.x, 3);
        Engine.Release("left ctrl");
        Engine.Step();
        gun.AutomaticFire = true;
        Engine.Press("left ctrl");
        Engine.Run(1f);
        Engine.Release("left ctrl");
        Engine.Run(0.5f);
        Assert.InRange(gun.RoundsInClip, 13, 15);
        int left = gun.RoundsInClip;
        Engine.Press("r");
        Engine.Run(0.5f);
        Assert.Equal(left, gun.RoundsInClip);
        Engine.Run(0.6f);
        Assert.Equal(24, gun.RoundsInClip);
        Engine.Run(2f);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
    }
}
