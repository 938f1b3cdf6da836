/*
 * Enemy with three hit points that moves left at 10 units per second; each Bullet-layer hit lowers
 * life, and at 0 it adds to GameManagerSecond.DefeatCount2 and is destroyed.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    public int life = 3;

    void Start()
    {
        
    }

    void Update()
    {
        Move(Vector2.left);

        if (transform.position.x <= -20)
        {
            Destroy(gameObject);
        }
    }
    void Move(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        int speed = 10;
        pos += moveDirection * speed * Time.deltaTime;
        transform.position = pos;
    }
    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);

        if (otherLayerName == "Bullet")
        {
            life -= 1;
        }
        // This runs on every trigger, but only a bullet hit can bring life down to exactly 0.
        if(life == 0)
        {
            GameManagerSecond.DefeatCount2++;
            Destroy(gameObject);
        }
    }
}
