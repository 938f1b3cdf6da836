/*
 * Moves a player shot right at 15 units per second, destroying it past x 20 or when its trigger
 * touches an object on the Enemy or Block layer.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        Move(Vector2.right);

        if(transform.position.x >= 20)
        {
            Destroy(gameObject);
        }
    }

    void Move(Vector3 moveDirection)
    {
        Vector3 pos = transform.position;
        int speed = 15;
        pos += moveDirection * speed * Time.deltaTime;
        transform.position = pos;
    }

    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);
        
        // Only the bullet is removed here; enemies apply their own damage in their own trigger
        // handlers.
        if(otherLayerName == "Enemy")
        {
            Destroy(gameObject);
        }
         if(otherLayerName == "Block")
        {
            Destroy(gameObject);
        }
    }
}
