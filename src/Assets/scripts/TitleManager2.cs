using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleManager2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushStartButton()
    {
        SceneManager.LoadScene("shoot");
    }

    public void PushEndingButton()
    {
        // Unlike TitleManager, this ending button loads the "clear" scene and does not quit.
        SceneManager.LoadScene("clear");
    }
}
