/*
 * Runs each mover for 0.5 s and checks its result: ConstantX ends at x 25 and the three rotators
 * at 50 degrees about x, y and z. SetY must hold y at its Distance of 3 even after being moved, a
 * second SetY in object mode must copy the ConstantX position, and StartForce must push along its
 * facing.
 */
using UnityEngine;
using Xunit;

public class J47_MoversTest
{
    static T Add<T>() where T : Component { return new GameObject(typeof(T).Name).AddComponent<T>(); }

    [Fact]
    public void MoversMoveSpinSetYAndPush()
    {
        Engine.Reset();
        var cx = Add<ConstantX>();
        var down = Add<DownRotate>();
        var spin = Add<Rotate>();
        var mill = Add<WindMillRotate>();
        var y = Add<SetY>();
        y.Distance = 3;
        var follow = Add<SetY>();
        follow.SetAsNumber = false;
        follow.SetAsObject = true;
        follow.Point = cx.transform;
        var shot = Add<Rigidbody>().gameObject.AddComponent<StartForce>();
        shot.transform.rotation = Quaternion.Euler(0, 90, 0);
        Engine.Run(0.5f);
        Assert.Equal(25, cx.transform.position.x, 3);
        Assert.Equal(50, down.transform.eulerAngles.x, 1);
        Assert.True(down.transform.forward.y < 0);
        Assert.Equal(50, spin.transform.eulerAngles.y, 1);
        Assert.Equal(50, mill.transform.eulerAngles.z, 1);
        Assert.Equal(3, y.transform.position.y);
        y.transform.position = new Vector3(5, 0, 7);
        Engine.Step();
        Assert.Equal(new Vector3(5, 3, 7), y.transform.position);
        Assert.Equal(cx.transform.position, follow.transform.position);
        Assert.Equal(10, shot.GetComponent<Rigidbody>().velocity.x, 3);
        // 0.5 s plus one 0.02 s frame at 10 a second gives 5.2.
        Assert.Equal(5.2f, shot.transform.position.x, 3);
    }
}
