/*
 * Loads the title scene when the VideoPlayer on the same GameObject reaches the end of its clip.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class VideoSceneTransition : MonoBehaviour
{   
    public string nextSceneName;

    private VideoPlayer videoPlayer;

    void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();
        // The handler runs each time playback reaches the clip's end.
        videoPlayer.loopPointReached += OnVideoEnd;
    }

    void Update()
    {
        
    }

    void OnVideoEnd(VideoPlayer vp)
    {
        // ビデオが終了したらタイトルシーンに遷移
        SceneManager.LoadScene("title"); 
    }
}
