/*
 * Two-phase enemy that approaches from the right at 5 units per second until x 7, then switches to
 * Shoot and dashes left at 40 units per second until it is destroyed past x -20. A Bullet-layer
 * trigger in either phase destroys it and adds one to GameManagerSecond.DefeatCount3.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    /// <summary>
    /// Apper is the default, so a spawned instance starts with the slow approach unless currentWave
    /// is set otherwise in the Inspector.
    /// </summary>
    public enum wave
    {
        Apper,
        Shoot
    }
    public wave currentWave;
    void Start()
    {
        
    }

    void Update()
    {
        switch (currentWave)
        {
            case wave.Apper:
                UpdateApperWave();
                break;
            case wave.Shoot:
                UpdateShootWave();
                break;
        }
    }
    void UpdateApperWave()
    {
        Move(Vector2.left);
        if(transform.position.x <= 7f)
        {
            currentWave = wave.Shoot;
        }
    }
    void UpdateShootWave()
    {
        Move2(Vector2.left);
        if(transform.position.x <= -20)
        {
            Destroy(gameObject);
        }
    }
    void Move(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        int speed = 5;
        pos += speed * moveDirection * Time.deltaTime;
        transform.position = pos;
    }
    void Move2(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        int speed = 40;
        pos += moveDirection * speed * Time.deltaTime;
        transform.position = pos;
    }
    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);

        if (otherLayerName == "Bullet")
        {
            Destroy(gameObject);
            GameManagerSecond.DefeatCount3++;
        }
    }
}
