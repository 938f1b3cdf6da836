/*
 * Runs the stage as a sequence of waves, handled one state per frame from Update: a fixed number
 * of cubes, then three enemy waves, then a single boss. The cube wave counts its own spawns, while
 * each enemy wave keeps spawning until its static defeat counter, raised by the enemy scripts'
 * trigger handlers, reaches its target. Every transition waits WaveInterval and resets the shared
 * timer. Static fields persist across scene loads, so Start zeroes the counters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManagerSecond : MonoBehaviour
{
    public enum wave
    {
        Cube,
        Enemy,
        Enemy2,
        Enemy3,
        Boss
    }
    public GameObject CubePrefab;
    public int CubeNums;
    public float CubeInterval;

    public GameObject EnemyPrefab;
    public GameObject Enemy2Prefab;
    public GameObject Enemy3Prefab;
    public int EnemyNums;
    public int Enemy2Nums;
    public int Enemy3Nums;
    public float EnemyInterval;
    public float Enemy2Interval;
    public float Enemy3Interval;

    public GameObject BossPrefab;
    public float WaveInterval;

    public wave currentWave;

    /// <summary>
    /// Cubes spawned so far; it is reset to 0 when the cube wave ends and then reused by the boss
    /// wave so the boss spawns only once.
    /// </summary>
    int spawnCount; //生成した数のカウント
    /// <summary>
    /// Shared timer; after a wave's goal is met it keeps counting from the last spawn, so the
    /// WaveInterval pause is measured from that spawn rather than from when the goal was reached.
    /// </summary>
    float timeCount;

    public static int DefeatCount;
    public static int DefeatCount2;
    public static int DefeatCount3;

    void Start()
    {
        DefeatCount = 0;
        DefeatCount2 = 0;
        DefeatCount3 = 0;
    }

    void Update()
    {
        switch (currentWave)
        {
            case wave.Cube:
                UpdateCubeWave();
                break;
            case wave.Enemy:
                UpdateEnemyWave();
                break;
            case wave.Enemy2:
                UpdateEnemy2Wave();
                break;
            case wave.Enemy3:
                UpdateEnemy3Wave();
                break;
            case wave.Boss:
                UpdateBossWave();
                break;
        }
    }
    void UpdateCubeWave()
    {
        timeCount += Time.deltaTime;

        // With CubeNums 3 and CubeInterval 1, cubes appear at about 1, 2 and 3 seconds, then the
        // wave waits WaveInterval more before switching to Enemy.
        if (spawnCount >= CubeNums)
        {
            if(timeCount >= WaveInterval)
            {
                spawnCount = 0;
                timeCount = 0f;
                currentWave = wave.Enemy;
            }
        }
        else
        {
            if (timeCount >= CubeInterval)
            {
                Instantiate(CubePrefab, new Vector3(10f, 0f, 0f), Quaternion.identity);
                spawnCount += 1;
                timeCount = 0f;
            }
        }
        
    }
    void UpdateEnemyWave()
    {
        timeCount += Time.deltaTime;
        // Progress depends on defeats, not spawns: spawning continues every EnemyInterval until
        // EnemyNums enemies have been shot, and ones that leave unhit do not count.
        if (DefeatCount >= EnemyNums)
        {
            if (timeCount >= WaveInterval)
            {
                DefeatCount = 0;
                timeCount = 0f;
                currentWave = wave.Enemy2;
            }
        }
        else
        {
            if (timeCount >= EnemyInterval)
            {
                Vector3 pos = new Vector3(10f, Random.Range(-4f, 4f), 0f);
                Instantiate(EnemyPrefab, pos, Quaternion.identity);
                timeCount = 0f;
            }
        }
    }
    void UpdateEnemy2Wave()
    {
        timeCount += Time.deltaTime;
        if (DefeatCount2 >= Enemy2Nums)
        {
            if (timeCount >= WaveInterval)
            {
                DefeatCount2 = 0;
                timeCount = 0f;
                currentWave = wave.Enemy3;
            }
        }
        else
        {
            if (timeCount >= Enemy2Interval)
            {
                Vector3 pos = new Vector3(10f, Random.Range(-4f, 4f), 0f);
                Instantiate(Enemy2Prefab, pos, Quaternion.identity);
                timeCount = 0f;
            }
        }
    }
    void UpdateEnemy3Wave()
    {
        timeCount += Time.deltaTime;
        if (DefeatCount3 >= Enemy3Nums)
        {
            if (timeCount >= WaveInterval)
            {
                DefeatCount3 = 0;
                timeCount = 0f;
                currentWave = wave.Boss;
            }
        }
        else
        {
            if (timeCount >= Enemy3Interval)
            {
                Vector3 pos = new Vector3(10f, Random.Range(-4f, 4f), 0f);
                Instantiate(Enemy3Prefab, pos, Quaternion.identity);
                timeCount = 0f;
            }
        }
    }
    void UpdateBossWave()
    {
        // spawnCount was reset to 0 when the cube wave ended, so this spawns one boss and does
        // nothing on later frames.
        if (spawnCount == 0)
        {
            Instantiate(BossPrefab, new Vector3(15f, -0.5f, 0), Quaternion.identity);
            spawnCount += 1;
        }
    }
}
