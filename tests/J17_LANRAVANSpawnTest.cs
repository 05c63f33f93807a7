/*
 * Checks enemy spawn points and the tutorial spawner. A spawn point tags itself Enemy. It does not
 * spawn with the player 20 away, but with the player at 11.9 it places one of its two prefabs
 * under storage at its own position and destroys itself. With MustCrossFirst set, a spawner at 10
 * does nothing with the player at 20, but spawns once the player moves to 30. Twenty spawners with
 * ChanceToSpawn 4 must all be gone after one second, leaving 4 to 18 enemies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J17_LANRAVANSpawnTest
{
    /// <summary>
    /// Static fields shared by Scene and the tests; Scene assigns both afresh each time.
    /// </summary>
    static Transform storage, player;
    static LANRAVANSpawn Spawner(float x, bool cross = false, int chance = 2)
    {
        var s = new GameObject("Spawn").AddComponent<LANRAVANSpawn>();
        s.transform.position = new Vector3(x, 0, 0);
        s.Enemy = new[] { Dungeon.Asset("Zombie"), Dungeon.Asset("Skeleton") };
        s.MustCrossFirst = cross;
        s.ChanceToSpawn = chance;
        return s;
    }
    static void Scene()
    {
        Dungeon.Start();
        storage = Dungeon.Storage().transform;
        player = new GameObject("Player").transform;
        player.tag = "Player";
        player.position = new Vector3(20, 0, 0);
    }

    [Fact]
    public void PlayerWithin12SpawnsOneEnemyUnderStorage_TutorialTSpawnsUpTo6()
    {
        Scene();
        var s = Spawner(0);
        Engine.Run(1);
        Assert.Equal(0, storage.childCount);
        Assert.Equal("Enemy", s.tag);
        player.position = new Vector3(11.9f, 0, 0);
        Engine.Run(1);
        Assert.True(s == null);
        // Single also proves that exactly one enemy was made.
        var enemy = storage.Cast<Transform>().Single();
        Assert.Contains(enemy.name, new[] { "Zombie(Clone)", "Skeleton(Clone)" });
        Assert.Equal(Vector3.zero, enemy.position);

        var tut = new GameObject("TutZS").AddComponent<LANRAVANTutZS>();
        tut.Enemy = Dungeon.Asset("Zombie");
        tut.Enemy.tag = "Enemy";
        for (int i = 0; i < 9; i++) { Engine.Press("t"); Engine.Step(); Engine.Release("t"); Engine.Step(); }
        // Storage already held one enemy, so nine presses of t add only six.
        Assert.Equal(7, storage.childCount);
    }

    [Fact]
    public void MustCrossFirstWaitsForThePlayerToLeave_ChanceRollRemovesSpawners()
    {
        Scene();
        var s = Spawner(10, true);
        Engine.Run(1);
        Assert.Equal(0, storage.childCount);
        player.position = new Vector3(30, 0, 0);
        Engine.Run(1);
        Assert.Equal(1, storage.childCount);
        Assert.True(s == null);
        for (int i = 0; i < 20; i++) Spawner(25, false, 4);
        Engine.Run(1);
        // No object tagged Enemy remains, so none of the twenty spawners is still waiting.
        Assert.Null(GameObject.FindWithTag("Enemy"));
        Assert.InRange(storage.childCount, 4, 18);
    }
}
