/*
 * Runs three small rewards in one scene: a broken shop case and a podium on the same object, and a
 * side-room reward at x -20. Seven q presses empty the case after ArrowAmount batches of ten
 * arrows, and the podium pays out once. The side-room reward places one of its two assets in
 * Storage at its own x.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Dungeon;
using static H7;

public class J25_SmallRewardsTest
{
    [Fact]
    public void BrokenCaseGivesArrowsAFewTimesPodiumOnceSideRoomOneReward()
    {
        Scene();
        var go = At("Stands", -32);
        var b = go.AddComponent<LANRAVANBrokenShopCase>();
        b.Loot = new int[1]; b.Q = Child(go, "Q", 0, 1);
        var p = go.AddComponent<LANRAVANPodium>();
        p.Q = Child(go, "PodiumQ", 0, 1); p.Podium = Drawn(go, "Podium"); p.EmptyPodium = new Texture("empty");
        p.BarAmount = 2; p.CandyAmount = 7; p.HealthAmount = 3;
        At("Reward", -20).AddComponent<LANRAVANSideRoomReward>().Reward = new[] { Asset("Chest"), Asset("Podium") };
        Engine.Step();
        int n = b.ArrowAmount;
        // ArrowAmount is chosen at start from 3 to 6.
        Assert.InRange(n, 3, 6);
        Assert.True(b.Q.activeSelf && p.Q.activeSelf);
        HHOGUI.Arrows = 0; HHOGUI.Candies = 0; HHOGUI.CurrentBar = 0; HHOGUI.CurrentHearts = 1;
        // Seven presses exceed the largest possible ArrowAmount, 6, so the case is used up. The
        // podium adds 7 candies and 2 bar, and hearts go from 1 + 3 = 4.
        for (int i = 0; i < 7; i++) Key("q");
        Assert.Equal(10 * n, HHOGUI.Arrows);
        Assert.False(b.Q.activeSelf);
        Assert.Equal(7, HHOGUI.Candies);
        Assert.Equal(2, HHOGUI.CurrentBar);
        Assert.Equal(4, HHOGUI.CurrentHearts);
        Assert.Equal(p.EmptyPodium, Tex(p.Podium));
        var reward = Stored().Single();
        Assert.Matches("^(Chest|Podium)\\(Clone\\)$", reward.name);
        Assert.Equal(-20, reward.position.x);
    }
}
