/*
 * Builds the shooting scene: the ship with a child spawn point, two scrolling backgrounds, and a
 * GameManagerSecond given prefabs, counts and intervals. Prefabs are made without Add, so they
 * stay outside the running scene until Instantiate copies them in, and the manager is returned as
 * the scene's script.
 */
using UnityEngine;

// The hidden game's scene. Its numbers were kept in the scene file, which is missing:
// these are plain ones that make a short game.
public static partial class Scenes
{
    const int BulletLayer = 8;
    const int EnemyLayer = 9;
    const int BlockLayer = 10;
    const int PlayerLayer = 11;

    static MonoBehaviour Shoot()
    {
        // Fills slots 8 to 11, so LayerToName(8) gives "Bullet" and so on; a scene load does not
        // reset these names.
        new[] { "Bullet", "Enemy", "Block", "Player" }.CopyTo(Engine.LayerNames, BulletLayer);
        GameObject ship = Add(Prefab<PlayerController>("Player", PlayerLayer));
        ship.transform.position = new Vector3(-8f, 0f, 0f);
        GameObject spawnPoint = Add(new GameObject("SpawnPoint"));
        spawnPoint.transform.parent = ship.transform;
        // Local to the ship, so the spawn point sits at (-7, 0, 0) and follows the ship as it
        // moves.
        spawnPoint.transform.localPosition = new Vector3(1f, 0f, 0f);
        spawnPoint.AddComponent<SpawnPoint>().BulletPrehab = Prefab<Bullet>("Bullet", BulletLayer);
        Background("Background1", 0f);
        // The second background starts one interval, 20 units, right of the first.
        Background("Background2", 20f);

        // One enemy prefab serves both the boss and the manager.
        GameObject enemy = Prefab<Enemy>("Enemy", EnemyLayer);
        Boss boss = Prefab<Boss>("Boss", EnemyLayer).GetComponent<Boss>();
        boss.EnemyPrefab = enemy;
        boss.EnemyInterval = 1f;
        GameManagerSecond manager = Add(new GameObject("GameManager")).AddComponent<GameManagerSecond>();
        manager.CubePrefab = Prefab<Cube>("Cube", BlockLayer);
        manager.EnemyPrefab = enemy;
        manager.Enemy2Prefab = Prefab<Enemy1>("Enemy1", EnemyLayer);
        manager.Enemy3Prefab = Prefab<Enemy2>("Enemy2", EnemyLayer);
        manager.BossPrefab = boss.gameObject;
        manager.CubeNums = 3;
        manager.CubeInterval = 0.5f;
        manager.EnemyNums = 3;
        manager.Enemy2Nums = 2;
        manager.Enemy3Nums = 2;
        manager.EnemyInterval = 1f;
        manager.Enemy2Interval = 1.5f;
        manager.Enemy3Interval = 2f;
        manager.WaveInterval = 1f;
        // ShootTests casts Game.Script to this type, so it must stay the returned script.
        return manager;
    }

    // Kept out of the running scene until something adds it or Instantiate copies it.
    static GameObject Prefab<T>(string name, int layer) where T : MonoBehaviour, new()
    {
        GameObject prefab = new GameObject(name);
        prefab.layer = layer;
        prefab.AddComponent<T>();
        // Every prefab gets a Collider of the default radius 0.5, so two copies touch when their
        // centres are closer than 1.
        prefab.AddComponent<Collider>();
        return prefab;
    }

    static void Background(string name, float x)
    {
        GameObject background = Add(new GameObject(name));
        background.transform.position = new Vector3(x, 0f, 0f);
        Background scroll = background.AddComponent<Background>();
        scroll.ScrollSpeed = 2f;
        scroll.bgInterval = 20f;
    }
}
