/*
 * Checks the walking ally: it jumps to the player, targets the nearest enemy, hits it with an
 * upward knock, and after that enemy dies goes back to following the player. Scene builds the
 * arena that the flying ally test also reuses. Its zombie neither walks nor hurts, so the zombie's
 * health changes only through the ally's hits. A hit is expected to remove 6 plus the static
 * LANRAVANDoorCommand.StagesGoneThrough, doubled on difficulty 3.
 */
using UnityEngine;
using Xunit;

public class J08_HHOAAITest
{
    // The player at x -32 with a zombie standing at -28 and an ally body far off at x 5.
    public static GameObject Scene(string ally, out HHOAI zombie)
    {
        Dungeon.Start();
        Dungeon.Storage();
        Dungeon.Floor(-40, 10);
        Dungeon.Player(-32, 0);
        zombie = (HHOAI)Object.Instantiate(Dungeon.Zombie(), new Vector3(-28, 0, 0), Quaternion.identity);
        zombie.StopWalking = true;
        zombie.CanDamagePlayer = false;
        var body = Dungeon.Body(ally, "Ally", 5, 0);
        body.layer = 2;
        return body;
    }

    static HHOAAI Ally(GameObject ally)
    {
        var ai = ally.AddComponent<HHOAAI>();
        ai.GroupedTextures = Dungeon.Child(ally, "Textures", 0, 0);
        ai.Legs = Dungeon.Drawn(ai.GroupedTextures, "Legs");
        ai.LegWalkingTexture = Dungeon.Textures("allylegs", 10);
        ai.TraPoint = Dungeon.TraPoints(ally);
        return ai;
    }
    static void UntilHit(HHOAI z)
    {
        float health = z.Health;
        while (z.Health == health && Time.time < 8) Engine.Step();
    }

    [Fact]
    public void AllyComesToThePlayerHitsTheNearestEnemyAndFollows()
    {
        var ally = Scene("Ally-Zombie", out var z);
        var player = GameObject.FindWithTag("Player").transform;
        var ai = Ally(ally);
        Engine.Step();
        // One step is enough for the ally, placed at x 5, to appear at the player's x.
        Assert.Equal(player.position.x, ally.transform.position.x, 0.1f);
        Engine.Run(0.3f);
        // HHOAAI.Target is static, so every walking ally shares it.
        Assert.Equal(z.transform, HHOAAI.Target);
        float health = z.Health;
        UntilHit(z);
        // With 0 stages a hit removes 6; with 2 stages it removes 8.
        Assert.Equal(health - 6 - LANRAVANDoorCommand.StagesGoneThrough, z.Health);
        Assert.True(z.GetComponent<Rigidbody>().velocity.y > 4, "knocked up");

        z.Health = -1;
        // The new enemy stands 10 from the player; three seconds later the ally still targets the
        // player, is not moving closer and stays within 2.5 of them.
        Dungeon.Body("Enemy-Far", "Enemy", -22, 0);
        Engine.Run(3);
        Assert.Equal(player, HHOAAI.Target);
        Assert.False(ai.MoveCloser);
        Assert.InRange(ally.transform.position.x - player.position.x, -2.5f, 2.5f);
    }

    [Fact]
    public void OnTheHardestDifficultyTheAllyHitsTwiceAsHard()
    {
        var ally = Scene("Ally-Zombie", out var z);
        Engine.Step();
        // Difficulty and stages are set before the ally component is added; with 3 and 2 a hit
        // removes 2 * (6 + 2) = 16.
        LANRAVANGeneralCommands.GameDifficulty = 3;
        LANRAVANDoorCommand.StagesGoneThrough = 2;
        Ally(ally);
        Engine.Run(0.3f);
        float health = z.Health;
        UntilHit(z);
        Assert.Equal(health - 2 * (6 + 2), z.Health);
    }
}
