/*
 * Moves an obstacle left at 8 units per second and destroys it once x reaches -20, so cubes are
 * removed after leaving off the left edge.
 */
using UnityEngine;

public class Cube : MonoBehaviour
{
    void Start()
    {
        
    }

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
}
