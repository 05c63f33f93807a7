/*
 * Holding d ramps TurnSpeed up, to between 200 and 300 after 0.5 s and capped at 750 by 2.5 s,
 * while the object keeps turning about y. Releasing d drops TurnSpeed to 0 within one frame.
 */
using UnityEngine;
using Xunit;

public class J40_DBControllerTest
{
    [Fact]
    public void HoldingDStepsTurnSpeedUpTo750AndReleaseStops()
    {
        Engine.Reset();
        var db = new GameObject("DB").AddComponent<DBController>();
        Engine.Press("d");
        Engine.Run(0.5f);
        Assert.InRange(db.TurnSpeed, 200, 300);
        Assert.True(db.transform.eulerAngles.y > 0);
        Engine.Run(2f);
        Assert.Equal(750, db.TurnSpeed);
        float angle = db.transform.eulerAngles.y;
        Engine.Step();
        Assert.True(db.transform.eulerAngles.y > angle);
        Engine.Release("d");
        Engine.Step();
        Assert.Equal(0, db.TurnSpeed);
    }
}
