/*
 * Drives a boss through a looping movement cycle, one state per frame in Update: it enters from
 * the right, rises, sweeps left, returns right, drops, sweeps left again, returns right, then
 * holds still while spawning enemies before rising to repeat. Every movement goes through Move at
 * 12 units per second, and each state ends when a position threshold is crossed. Bullet hits lower
 * HP except while entering or summoning, and reaching zero destroys the boss and loads the clear_2
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boss : MonoBehaviour
{
    /// <summary>
    /// Appear is the default enum value, so a freshly spawned boss starts by entering from the
    /// right.
    /// </summary>
    public enum ActionPattern
    {
        Appear,
        up,
        down,
        Attack,
        Attack2,
        turn,
        turn2,
        call
    }
    public int HP = 50;
    /// <summary>
    /// Enemies spawned in the current call phase; it is reset to 0 after the twentieth spawn.
    /// </summary>
    public int SpawnCounting;

    public GameObject EnemyPrefab;

    float timeCount;
    public float EnemyInterval; //生成間隔

    ActionPattern currentAction;

    void Start()
    {
        
    }

    void Update()
    {
        switch (currentAction)
        {
            case ActionPattern.Appear:
                UpdateAppearAction();
                break;
            case ActionPattern.up:
                UpdateUpAction();
                break;
            case ActionPattern.Attack:
                UpdateAttackAction();
                break;
            case ActionPattern.turn:
                UpdateTurnAction();
                break;
            case ActionPattern.turn2:
                UpdateTurn2Action();
                break;
            case ActionPattern.down:
                UpdateDownAction();
                break;
            case ActionPattern.Attack2:
                UpdateAttack2Action();
                break;
            case ActionPattern.call:
                UpdateCallAction();
                break;
        }
    }
    void UpdateAppearAction()
    {
        Move(Vector2.left);
        if (transform.position.x <= 7f)
        {
            currentAction = ActionPattern.up;
        }
    }
    void UpdateUpAction()
    {
        Move(Vector2.up);
        if(transform.position.y >= 3f)
        {
            currentAction = ActionPattern.Attack;
        }
    }
    void UpdateAttackAction()
    {
        Move(Vector2.left);
        if (transform.position.x <= -7f)
        {
            currentAction = ActionPattern.turn;
        }
    }
    void UpdateAttack2Action()
    {
        Move(Vector2.left);
        if (transform.position.x <= -7f)
        {
            currentAction = ActionPattern.turn2;
        }
    }
    void UpdateTurnAction()
    {
        Move(Vector2.right);
        if(transform.position.x >= 7f)
        {
            currentAction = ActionPattern.down;
        }
    }
    void UpdateTurn2Action()
    {
        Move(Vector2.right);
        if (transform.position.x >= 7f)
        {
            currentAction = ActionPattern.call;
        }
    }
    void UpdateDownAction()
    {
        Move(Vector2.down);
        if(transform.position.y <= -1f)
        {
            currentAction = ActionPattern.Attack2;
        }
    }
    void UpdateCallAction()
    {
        timeCount += Time.deltaTime;

        // After 20 spawns the counter and timer reset and the cycle restarts at up, so the boss
        // climbs from its call position near y -1 back toward y 3.
        if (SpawnCounting >= 20)
        {
            SpawnCounting = 0;
            timeCount = 0;
            currentAction = ActionPattern.up;
        }
        else
        {
            if (timeCount >= EnemyInterval)
            {
                // Spawns just off the right edge at a random height between -4 and 4.
                Vector3 pos = new Vector3(10f, Random.Range(-4f, 4f), 0f);
                Instantiate(EnemyPrefab, pos, Quaternion.identity);
                SpawnCounting += 1;
                timeCount = 0f;
            }
        }
    }

    void Move(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        // The step is 12 × deltaTime, so at 60 frames per second the boss moves 0.2 units per
        // frame.
        int speed = 12;
        pos += moveDirection * speed * Time.deltaTime;
        transform.position = pos;
    }

    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);

        // Hits are ignored while entering and while summoning, so the boss cannot be damaged in
        // those states.
        if(currentAction == ActionPattern.Appear)
        {
            return;
        }
        if(currentAction == ActionPattern.call)
        {
            return;
        }

        if(otherLayerName == "Bullet")
        {
            HP -= 1;
            // Only the exact drop to 0 triggers the clear; from the default HP of 50 that takes 50
            // bullet hits.
            if(HP == 0)
            {
                Destroy(gameObject);
                SceneManager.LoadScene("clear_2");
            }
        }
    }
}
