/*
 * Button callbacks that load the "shoot" scene to restart or "title2" to end; Start and Update are
 * empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverManager : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushRestartButton()
    {
        SceneManager.LoadScene("shoot");
    }

    public void PushEndingButton()
    {
        SceneManager.LoadScene("title2");
    }
    
}
