/*
 * Drops a bomb and a plain body onto a wide box. The bomb's Explode must spawn one explosion a
 * little after contact and remove the bomb, and OnCollideDestroy must remove the plain body on
 * contact. A floating Explode body must vanish later without an explosion. Both bodies fall from y
 * 2, so the loop that waits for the plain body to go also marks the frame the bomb lands.
 */
using UnityEngine;
using Xunit;

public class J53_ProjectilesTest
{
    static Rigidbody Body(Vector3 at)
    {
        var b = new GameObject("Body").AddComponent<BoxCollider>().gameObject.AddComponent<Rigidbody>();
        b.transform.position = at;
        return b;
    }

    [Fact]
    public void ExplodeBodyHittingBoxExplodesWhereItIsLaterAndOnCollideDestroyGoes()
    {
        Engine.Reset();
        new GameObject("Box").AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        var explosion = Engine.Prefab(new GameObject("Explosion") { tag = "Boom" });
        var bomb = Body(new Vector3(0, 2, 0));
        bomb.velocity = new Vector3(5, 0, 0);
        bomb.transform.rotation = Quaternion.Euler(0, 45, 0);
        bomb.gameObject.AddComponent<Explode>().Explosion = explosion;
        var idle = Body(new Vector3(0, 2, 50));
        idle.useGravity = false;
        idle.gameObject.AddComponent<Explode>().Explosion = explosion;
        var plain = Body(new Vector3(0, 2, 10));
        plain.gameObject.AddComponent<OnCollideDestroy>();

        Engine.Run(0.3f);
        Assert.True(plain != null);
        while (plain != null && Time.time < 2) Engine.Step(); // falls beside the bomb: goes on contact
        float touched = bomb.transform.position.x;
        Engine.Run(0.04f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Boom"));
        Engine.Step();
        var made = GameObject.FindGameObjectsWithTag("Boom");
        Assert.Single(made);
        // At the bomb's starting 5 a second, a gap of 0.25 to 0.35 along x is about 0.05 to 0.07 s
        // of travel after contact.
        Assert.InRange(made[0].transform.position.x - touched, 0.25f, 0.35f);
        Assert.Equal(1, made[0].transform.position.y, 3);
        Assert.Equal(Quaternion.Euler(0, 45, 0), made[0].transform.rotation);
        Assert.True(bomb == null && idle != null);

        Engine.Run(10);
        Assert.True(idle == null);
        Assert.Single(GameObject.FindGameObjectsWithTag("Boom"));
    }
}
