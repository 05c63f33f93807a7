/*
 * Tests the networked player scripts working together. A spawn object creates the local player
 * from a prefab, and its scripts set the camera and interpolation according to whether the copy is
 * owned. A copy owned by a peer glides toward received states, while the own copy ignores them.
 * Bullets lower a shared static health, which is shown, colors a cube and triggers a respawn. Left
 * ctrl fires a shell from the muzzle, and a peer disconnecting removes that peer's copy.
 */
using UnityEngine;
using Xunit;

public class J58_NetworkDemoTest
{
    /// <summary>
    /// The shot has a collider and a non-gravity rigidbody so it can touch the target. One Step
    /// lets the contact be processed before the caller checks the result.
    /// </summary>
    static void Hit(Vector3 at, string tag)
    {
        var b = new GameObject("Shot") { tag = tag };
        b.transform.position = at;
        b.AddComponent<BoxCollider>();
        b.AddComponent<Rigidbody>().useGravity = false;
        Engine.Step();
    }

    [Fact]
    public void OwnPlayerSpawnsTakesBulletsRespawnsAndShootsRemotePeerLeaves()
    {
        Engine.Reset();
        // Health and display are static fields, shared by the classes rather than kept per object,
        // so they are set by hand before the scene is built.
        NetworkHealth.health = 100; NetworkHealth.dead = false; DesplayHealth.desplay = 0;
        var bullet = new GameObject("Bullet") { tag = "Shell" };
        bullet.AddComponent<BoxCollider>(); bullet.AddComponent<Rigidbody>();
        var p = new GameObject("Player");
        p.AddComponent<NetworkView>();
        // The prefab's camera starts off, so a camera found enabled on a clone shows that a script
        // turned it on for the owned copy.
        var cam = p.AddComponent<Camera>(); cam.enabled = false;
        var nit = p.AddComponent<NetworkInterpolatedTransform>();
        p.AddComponent<NetworkHealth>(); p.AddComponent<InterpolateControl>(); p.AddComponent<networkcam>();
        p.AddComponent<BoxCollider>().isTrigger = true;
        var muzzle = new GameObject("Muzzle").transform;
        muzzle.parent = p.transform; muzzle.localPosition = new Vector3(0, 0, 2);
        var gun = p.AddComponent<OverNetworkShoot>();
        gun.bullet = Engine.Prefab(bullet).transform; gun.spawnpoint = muzzle;
        Engine.Prefab(p);
        var spawn = new GameObject("Spawn");
        // Yawing the spawn 90 degrees makes the player face +x, which is why the fired shell later
        // moves along x.
        spawn.transform.position = new Vector3(0, 1, 0); spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
        spawn.AddComponent<SpawnPrefab>().playerPrefab = p.transform;
        var respawn = new GameObject("Respawn").transform;
        respawn.position = new Vector3(10, 1, 0);
        var game = new GameObject("Game");
        game.AddComponent<DesplayHealth>();
        game.AddComponent<RespawnNetwork>().spawn = respawn;
        var cube = new GameObject("Cube").AddComponent<Renderer>();
        game.AddComponent<TestHealth>().cubeRenderer = cube;

        spawn.SendMessage("OnNetworkLoadedLevel");
        Engine.Step();
        var me = GameObject.Find("Player(Clone)");
        Assert.Equal(spawn.transform.position, me.transform.position);
        Assert.True(me.GetComponent<NetworkView>().isMine && me.GetComponent<Camera>().enabled);
        Assert.False(me.GetComponent<NetworkInterpolatedTransform>().enabled);
        Assert.Equal(100, DesplayHealth.desplay);
        Assert.Contains("Health:100", Engine.Shown);

        // The template is flipped to the opposite of the owned state, so the remote copy's
        // settings below must come from the scripts and not from the prefab.
        cam.enabled = true; nit.enabled = false;
        var peer = new NetworkPlayer(1);
        var other = ((Transform)Engine.NetworkInstantiate(peer, p.transform, new Vector3(0, 1, 20), Quaternion.identity, 0)).gameObject;
        Assert.False(other.GetComponent<NetworkView>().isMine || other.GetComponent<Camera>().enabled);
        Assert.True(other.GetComponent<NetworkInterpolatedTransform>().enabled);
        // A remote state 4 units away: the remote copy glides there, the own copy is not moved.
        Vector3 from = other.transform.position, mine = me.transform.position;
        Engine.NetworkState(other, from + new Vector3(4, 0, 0), Quaternion.identity);
        Engine.NetworkState(me, mine + new Vector3(4, 0, 0), Quaternion.identity);
        Engine.Step();
        // After one Step the remote copy has moved only part of the 4 units, which shows it
        // interpolates instead of jumping.
        Assert.InRange(other.transform.position.x - from.x, 0.1f, 3.9f);
        Engine.Run(1);
        Assert.Equal(from.x + 4, other.transform.position.x, 2);
        Assert.Equal(mine, me.transform.position);

        // Neither a bullet on the peer's copy nor an untagged object on the own copy may change
        // health.
        Hit(other.transform.position, "Bullet");
        Hit(me.transform.position, "Untagged");
        Assert.Equal(100, NetworkHealth.health);
        Hit(me.transform.position, "Bullet");
        // One bullet takes health from 100 to 50.
        Assert.Equal(50, DesplayHealth.desplay);
        Assert.Equal(Color.blue, cube.material.color);
        Hit(me.transform.position, "Bullet");
        // The extra Step gives the respawn time to move the player after the second bullet.
        Engine.Step();
        Assert.Equal(respawn.position, me.transform.position);
        Assert.Equal(100, NetworkHealth.health);

        Engine.Press("left ctrl"); Engine.Step();
        Engine.Release("left ctrl"); Engine.Run(0.1f);
        var shot = GameObject.FindGameObjectsWithTag("Shell");
        Assert.Single(shot);
        Assert.Equal(40, shot[0].GetComponent<Rigidbody>().velocity.x, 3);
        // The shell starts near x 12 (respawn x 10 plus the muzzle 2 along +x) and moves at 40 per
        // second for about 0.1 seconds.
        Assert.True(shot[0].transform.position.x > 13);

        Engine.Disconnect(peer);
        Engine.Step();
        // Only the peer's copy is destroyed; Unity's == reports a destroyed object as null.
        Assert.True(other == null && me != null);
    }
}
