/*
 * Provides two button callbacks for a clear screen: PushEndButton loads the ending scene and
 * PushHideButton loads title2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ClearManager : MonoBehaviour
{
    public GameObject buttonEnd;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void PushEndButton()
    {
        SceneManager.LoadScene("ending");
    }

    public void PushHideButton()
    {
        SceneManager.LoadScene("title2");
    }
}
