// Stand-in for the Unity engine: the UI components, scene loading and the video player.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }
    }
}

namespace UnityEngine.Video
{
    // Decodes nothing: the clip ends in the first frame it plays.
    public class VideoPlayer : MonoBehaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;

        bool ended;

        void Update()
        {
            if (!ended && loopPointReached != null)
            {
                ended = true;
                loopPointReached(this);
            }
        }
    }
}
