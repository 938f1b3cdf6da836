/*
 * Basic enemy that drifts left at 8 units per second and is destroyed past x -20. A Bullet-layer
 * trigger destroys it and adds one to GameManagerSecond.DefeatCount, while leaving off-screen does
 * not count.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Move(Vector2.left);

        if(transform.position.x <= -20)
        {
            Destroy(gameObject);
        }
    }
    void Move(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        int speed = 8;
        pos += moveDirection * speed * Time.deltaTime;
        transform.position = pos;
    }
    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);

        if(otherLayerName == "Bullet")
        {
            Destroy(gameObject);
            GameManagerSecond.DefeatCount++;
        }
    }
}
