/*
 * Swings the hammer with a click and moves a wall just past the tip. Each swing must bring the hit
 * animation and one thud and be over within 0.9 s, and a click while the wall is still in the way
 * must not start a new swing. Before each swing the wall goes back behind the player and a frame
 * passes, so the second round starts like the first and the thud count grows by exactly one.
 */
using UnityEngine;
using Xunit;

public class J54_gsTest
{
    [Fact]
    public void SwingOnFire1ReactsOnceWhenItMeetsAWallAndNotWhenBlocked()
    {
        Engine.Reset();
        var hammer = new GameObject("Player").AddComponent<gs>();
        var audio = hammer.gameObject.AddComponent<AudioSource>();
        hammer.Tip = new GameObject("Tip").transform;
        hammer.Tip.position = new Vector3(0, 0, 1);
        hammer.Tip.parent = hammer.transform;
        hammer.SledgeHammer = new GameObject("Hammer");
        var anim = hammer.SledgeHammer.AddComponent<Animation>();
        hammer.Animations = new[] { "Swing", "Hit" };
        hammer.Hit = new AudioClip("thud");
        var wall = new GameObject("Wall").AddComponent<BoxCollider>().transform;
        wall.position = new Vector3(0, 0, -5);
        for (int swing = 1; swing <= 2; swing++)
        {
            Engine.Click(400, 300);
            Engine.Step();
            Assert.True(anim.IsPlaying("Swing"));
            wall.position = new Vector3(0, 0, 1.7f);
            Engine.Run(0.4f);
            Assert.True(anim.IsPlaying("Hit"));
            Assert.Equal(swing, audio.Played.Count);
            Engine.Run(0.5f);
            Assert.False(hammer.Swinging);
            Engine.Click(400, 300);
            Engine.Step();
            Assert.False(hammer.Swinging);
            wall.position = new Vector3(0, 0, -5);
            Engine.Step();
        }
    }
}
