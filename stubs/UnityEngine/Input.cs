// Stand-in for the Unity engine: time, keys, layers and the application, as the engine's frame sets them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static List<KeyCode> held = new List<KeyCode>();
        internal static List<KeyCode> heldBefore = new List<KeyCode>();

        public static float GetAxisRaw(string axisName)
        {
            if (axisName == "Horizontal")
            {
                return Axis(KeyCode.RightArrow, KeyCode.LeftArrow);
            }
            // Any other axis name gives 0 here, where Unity throws an ArgumentException for an
            // axis not set up.
            return axisName == "Vertical" ? Axis(KeyCode.UpArrow, KeyCode.DownArrow) : 0;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }

        static float Axis(KeyCode positive, KeyCode negative)
        {
            return (held.Contains(positive) ? 1 : 0) - (held.Contains(negative) ? 1 : 0);
        }
    }

    public static class LayerMask
    {
        public static string LayerToName(int layer)
        {
            return Engine.LayerNames[layer] ?? "";
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }
    }
}
