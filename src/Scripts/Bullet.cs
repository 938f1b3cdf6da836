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
        Vector3 moveAmount = transform.position;
        int speed = 15;
        moveAmount += moveDirection * speed * Time.deltaTime;
        transform.position = moveAmount;
    }

    void OnTriggerEnter(Collider col)
    {
        string otherLayerName = LayerMask.LayerToName(col.gameObject.layer);
        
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
