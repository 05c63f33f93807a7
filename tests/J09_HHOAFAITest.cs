/*
 * Repeats the walking ally scenario for the flying ally, using the same Scene and turning gravity
 * off so the body holds itself up. It checks HHOAFAI.Target instead. The ally must reach the
 * player in one step and target the zombie. A hit must remove 8 plus StagesGoneThrough and knock
 * the zombie upward faster than 4. After the zombie dies, the ally must keep the player as its
 * target and stay within 2.5 of them, despite the enemy at -22.
 */
using UnityEngine;
using Xunit;

public class J09_HHOAFAITest
{
    [Fact]
    public void FlyingAllyComesToThePlayerHitsTheNearestEnemyAndFollows()
    {
        var ally = J08_HHOAAITest.Scene("Ally-Swarm", out var z);
        ally.GetComponent<Rigidbody>().useGravity = false;
        var player = GameObject.FindWithTag("Player").transform;
        var ai = ally.AddComponent<HHOAFAI>();
        ai.GroupedTextures = Dungeon.Child(ally, "Textures", 0, 0);
        ai.TraPoint = Dungeon.TraPoints(ally);
        Engine.Step();
        Assert.Equal(player.position.x, ally.transform.position.x, 0.1f);
        Engine.Run(0.3f);
        Assert.Equal(z.transform, HHOAFAI.Target);
        float health = z.Health;
        while (z.Health == health && Time.time < 8)
        {
            Engine.Step();
        }
        Assert.Equal(health - 8 - LANRAVANDoorCommand.StagesGoneThrough, z.Health);
        Assert.True(z.GetComponent<Rigidbody>().velocity.y > 4, "knocked up");

        z.Health = -1;
        Dungeon.Body("Enemy-Far", "Enemy", -22, 0);
        Engine.Run(3);
        Assert.Equal(player, HHOAFAI.Target);
        Assert.False(ai.MoveCloser);
        Assert.InRange(ally.transform.position.x - player.position.x, -2.5f, 2.5f);
    }
}
