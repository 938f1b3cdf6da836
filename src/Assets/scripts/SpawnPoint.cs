using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
    public GameObject BulletPrehab;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame Space is pressed, so holding it fires once.
        if(Input.GetKeyDown(KeyCode.Space))
        {
            Instantiate(BulletPrehab, transform.position, Quaternion.identity); 
        }
    }
}
