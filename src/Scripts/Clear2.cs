/*
 * Clear-screen handler whose button callback loads the title2 scene; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Clear2 : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void PushTitleButton()
    {
        SceneManager.LoadScene("title2");
    }
}
