/*
 * Stocks handles one day a frame: two days are done after the first frame and all 30 after one
 * more second. Each price must stay within a fifth of the previous day's price, in integer steps,
 * so 1000 allows 800 to 1200. The 29 dots must stand at (d, p[d] / 10, 0) for days 0 to 28.
 */
using UnityEngine;
using Xunit;

public class J50_StocksTest
{
    [Fact]
    public void OneDayAFrameWithAPriceWalkAndADotPerDay()
    {
        Engine.Reset();
        var dot = Engine.Prefab(new GameObject("BlockDot") { tag = "Dot" });
        var s = new GameObject("Stocks").AddComponent<Stocks>();
        s.StockOneDayPrices = new int[30];
        s.StockOneDayPrices[0] = 1000;
        s.BlockDot = dot;
        s.Spawn = new GameObject("Spawn").transform;
        Engine.Step();
        Assert.Equal(2, s.DaysProccessed);
        Engine.Run(1f);
        Assert.Equal(30, s.DaysProccessed);
        var dots = GameObject.FindGameObjectsWithTag("Dot");
        Assert.Equal(29, dots.Length);
        int[] p = s.StockOneDayPrices;
        for (int d = 1; d < 30; d++)
        {
            Assert.InRange(p[d], p[d - 1] - p[d - 1] / 5, p[d - 1] + p[d - 1] / 5);
            Assert.Equal(new Vector3(d - 1, p[d - 1] / 10, 0), dots[d - 1].transform.position);
        }
        Assert.NotEqual(p[0], p[29]);
    }
}
