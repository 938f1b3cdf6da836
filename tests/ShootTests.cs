/*
 * Plays the shooting scene through Game, by frames and held keys, and checks the ship, bullets,
 * backgrounds, waves, collisions and the boss. The helpers rest on speeds the tests confirm: the
 * ship moves 8 units a second and a bullet 0.25 units a frame. Game and Engine are static, so each
 * test starts the scene anew and the tests cannot run side by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShootTests
{
    /// <summary>
    /// Returns the scene's script, the GameManagerSecond that Shoot builds.
    /// </summary>
    static GameManagerSecond Start()
    {
        Game.Start("shoot");
        return (GameManagerSecond)Game.Script;
    }

    static GameObject Find(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    static GameObject WaitFor(string name)
    {
        // Gives up after 600 frames, ten seconds, and then returns null.
        for (int i = 0; i < 600 && Find(name) == null; i++)
        {
            Game.Line("frames 1");
        }
        return Find(name);
    }

    // Moves the ship up or down to the target's height.
    static void Aim(GameObject target)
    {
        float dy = target.transform.position.y - Find("Player").transform.position.y;
        // A gap of 2 units gives 2 × 60 / 8 = 15 frames of Up; Math.Round rounds halves to even,
        // so 22.5 gives 22.
        Game.Line("frames " + (int)Math.Round(Math.Abs(dy) * 60 / 8) + (dy > 0 ? " Up" : " Down"));
    }

    // Fires one bullet and runs frames until it is gone; returns how many frames it flew.
    static int Fire()
    {
        Game.Line("frames 1 Space");
        // The newest bullet, since earlier ones may still be flying.
        GameObject bullet = Engine.Objects.Last(o => o.name == "Bullet(Clone)");
        int frames = 0;
        for (; Engine.Objects.Contains(bullet); frames++)
        {
            Game.Line("frames 1");
        }
        return frames;
    }

    static List<string> Volley(int frames, string until)
    {
        List<string> screen = new List<string>();
        for (int i = 0; i < frames && !screen.Contains(until); i++)
        {
            // Space only on even frames: GetKeyDown needs the key up the frame before, so holding
            // it would fire just once. A null until never matches, so the volley runs all its
            // frames.
            screen.AddRange(Game.Line(i % 2 == 0 ? "frames 1 Space" : "frames 1"));
        }
        return screen;
    }

    [Fact]
    public void ShipMovesWithTheArrowsAndStopsAtItsBounds()
    {
        Start();
        List<string> screen = Game.Line("frames 60 Up");
        // 60 frames would lift the ship 8 units; it stops at 7, with its spawn point 1 to its
        // right.
        Assert.Contains("Player at (-8, 7, 0)", screen);
        Assert.Contains("SpawnPoint at (-7, 7, 0)", screen);
        // At the top bound another Up frame moves nothing, so no Player line appears.
        Assert.Empty(Game.Line("frames 1 Up").Where(line => line.StartsWith("Player")));
        Assert.Contains("Player at (-8, -5, 0)", Game.Line("frames 100 Down"));
        // 20 frames left would reach about -10.67; the bound holds it at -10.
        Assert.Contains("Player at (-10, -5, 0)", Game.Line("frames 20 Left"));
    }

    [Fact]
    public void SpaceFiresOneBulletThatFliesRightUntilPastTwenty()
    {
        Start();
        // 15 frames at 8 units a second raise the ship to y 2.
        Game.Line("frames 15 Up");
        Assert.Contains("Bullet(Clone) created at (-7, 2, 0)", Game.Line("frames 1 Space"));
        // Space held since the frame before is not a new press, so no second bullet.
        Assert.Empty(Game.Line("frames 1 Space").Where(line => line.Contains("created")));
        // 61 frames since the spawn, that press and these 60: -7 + 61 × 0.25 = 8.25; 45 more give
        // 19.5.
        Assert.Contains("Bullet(Clone) at (8.25, 2, 0)", Game.Line("frames 60"));
        Assert.Contains("Bullet(Clone) at (19.5, 2, 0)", Game.Line("frames 45"));
        Assert.Contains("Bullet(Clone) destroyed", Game.Line("frames 5"));
    }

    [Fact]
    public void BackgroundsScrollAndWrap()
    {
        Start();
        // 620 frames are 10.33 seconds; at speed 2 the first background would be near -20.67, and
        // the test expects it 40 further right, the width of both backgrounds.
        Game.Line("frames 620 Up");
        Assert.InRange(Find("Background1").transform.position.x, 19.2f, 19.5f);
        Assert.InRange(Find("Background2").transform.position.x, -0.8f, -0.6f);
    }

    [Fact]
    public void WavesFollowEachOtherAsTheirEnemiesAreShot()
    {
        GameManagerSecond manager = Start();
        List<GameManagerSecond.wave> waves = new List<GameManagerSecond.wave> { manager.currentWave };
        // Stops at five waves or 30000 frames; the bullets fired every other frame defeat the
        // enemies.
        for (int i = 0; i < 30000 && waves.Count < 5; i++)
        {
            // Read before the frame: a wave may end only once its defeat count has reached the
            // manager's number for it; waves without a count pass.
            bool reached = manager.currentWave switch
            {
                GameManagerSecond.wave.Enemy => GameManagerSecond.DefeatCount >= manager.EnemyNums,
                GameManagerSecond.wave.Enemy2 => GameManagerSecond.DefeatCount2 >= manager.Enemy2Nums,
                GameManagerSecond.wave.Enemy3 => GameManagerSecond.DefeatCount3 >= manager.Enemy3Nums,
                _ => true
            };
            Game.Line(i % 2 == 0 ? "frames 1 Space" : "frames 1");
            if (manager.currentWave != waves.Last())
            {
                Assert.True(reached);
                waves.Add(manager.currentWave);
            }
        }
        // The waves must come in the enum's own order, each value once.
        Assert.Equal(Enum.GetValues<GameManagerSecond.wave>(), waves);
        Assert.NotNull(WaitFor("Boss(Clone)"));
    }

    [Fact]
    public void EnemyTouchingTheShipLoadsGameover()
    {
        Start();
        Aim(WaitFor("Enemy(Clone)"));
        Assert.Contains("scene gameover", Game.Line("frames 300"));
    }

    [Fact]
    public void BossTakesFiftyHitsThenLoadsClear2()
    {
        GameManagerSecond manager = Start();
        // Skips straight to the boss wave.
        manager.currentWave = GameManagerSecond.wave.Boss;
        Boss boss = WaitFor("Boss(Clone)").GetComponent<Boss>();
        // Left to the bound at x -10, then 23 frames up, about 3.07 units, the height at which the
        // volley has to meet the boss.
        Game.Line("frames 15 Left");
        Game.Line("frames 23 Up");
        Assert.Contains("scene clear_2", Volley(600, "scene clear_2"));
        Assert.Equal(0, boss.HP);
    }

    [Fact]
    public void Enemy1DiesAtItsThirdHit()
    {
        GameManagerSecond manager = Start();
        manager.currentWave = GameManagerSecond.wave.Enemy2;
        GameObject enemy = WaitFor("Enemy1(Clone)");
        Aim(enemy);
        // Each hit takes one life: 2 left after the first, 1 after the second; the third removes
        // the enemy and counts one defeat.
        for (int life = 2; life > 0; life--)
        {
            Fire();
            Assert.Equal(life, enemy.GetComponent<Enemy1>().life);
        }
        Fire();
        Assert.DoesNotContain(enemy, Engine.Objects);
        Assert.Equal(1, GameManagerSecond.DefeatCount2);
    }

    [Fact]
    public void BulletThatMeetsACubeIsDestroyed()
    {
        Start();
        GameObject cube = WaitFor("Cube(Clone)");
        // A bullet would need about 108 frames to pass x 20, so vanishing within 60 means it met
        // the cube, which stays.
        Assert.InRange(Fire(), 1, 60);
        Assert.Contains(cube, Engine.Objects);
    }

    [Fact]
    public void HitsOnTheBossDontCountWhileItComesInOrCallsMinions()
    {
        GameManagerSecond manager = Start();
        // 4 frames down put the ship near y -0.53, and 24 frames fire 12 bullets that are still
        // flying when the boss comes in.
        Game.Line("frames 4 Down");
        Volley(24, null);
        // Before the first cube comes: the bullets already flying meet the boss as it comes in.
        manager.currentWave = GameManagerSecond.wave.Boss;
        Boss boss = WaitFor("Boss(Clone)").GetComponent<Boss>();
        int hits = 0;
        // While the boss is right of x 7 it keeps its 50 HP, though bullets are destroyed against
        // it.
        for (List<string> screen = Game.Line("frames 1"); boss.transform.position.x > 7f; screen = Game.Line("frames 1"))
        {
            hits += screen.Count(line => line == "Bullet(Clone) destroyed");
            Assert.Equal(50, boss.HP);
        }
        Assert.True(hits > 0);

        Game.Line("frames 15 Up");
        Vector3 before;
        // Waits until the boss holds still for a frame; the test takes this as the time it calls
        // minions.
        do
        {
            before = boss.transform.position;
            Game.Line("frames 1");
        }
        while (before.x != boss.transform.position.x || before.y != boss.transform.position.y);
        int hp = boss.HP;
        Aim(boss.gameObject);
        Assert.InRange(Fire(), 1, 60);
        Assert.Equal(hp, boss.HP);
    }
}
