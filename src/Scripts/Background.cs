/*
 * Scrolls the object left at ScrollSpeed units per second with y held at 0, wrapping it from
 * -bgInterval back to +bgInterval.
 */
using UnityEngine;

public class Background : MonoBehaviour
{
    public float ScrollSpeed;
    public float bgInterval;
    
    void Start()
    {
        
    }

    void Update()
    {
        //背景スクロール処理
        float x = transform.position.x - ScrollSpeed * Time.deltaTime;
        transform.position = new Vector2(x, 0f);

        if(transform.position.x <= -bgInterval)
        {
            transform.position = new Vector2(bgInterval, 0f);
        }
    }
}
