/*
 * Expects one equation finished every 0.06 s for ten rounds, and after each round the four
 * relations between current coordinates, bounds, previous coordinates and MyNumber must hold.
 */
using UnityEngine;
using Xunit;

public class J44_MathProblemTest
{
    [Fact]
    public void EquationsAreMadeOneAfterAnother()
    {
        Engine.Reset();
        var m = new GameObject("Math").AddComponent<MathProblem>();
        for (int n = 1; n <= 10; n++)
        {
            Engine.Run(0.06f);
            Assert.Equal(n, m.EquationsCompleted);
            Assert.Equal(m.CurrentYCoord - m.UpperX, m.ConsecutiveBeforeXCoord);
            Assert.Equal(m.CurrentXCoord - m.LowerY, m.ConsecutiveBeforeYCoord);
            Assert.Equal(m.CurrentYCoord - m.ConsecutiveBeforeYCoord, m.MyNumber);
        }
    }
}
