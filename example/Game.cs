/*
 * Drives the program a line at a time and reports each visible change as text. Start hooks Load
 * into the engine as its scene loader, so every load, whether from Start, a button or a frame,
 * logs "scene X", builds the scene and snapshots its objects. Line either runs frames with held
 * keys or calls a public method of the scene's script, and Show then runs a fresh scene's first
 * frame and diffs every object's State against the last snapshot. Lines gather in screen between
 * calls. Start must come before Line, which needs Script and the loader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part: loads the scenes, presses the buttons, runs the frames and shows what changed.
public static class Game
{
    /// <summary>
    /// The script Scenes.Build returned for the running scene; Line looks its buttons up on it.
    /// </summary>
    public static MonoBehaviour Script;
    static List<string> screen = new List<string>();
    /// <summary>
    /// Each object's State as of the last Show or load; Show diffs against it, then replaces it.
    /// </summary>
    static Dictionary<GameObject, string[]> seen = new Dictionary<GameObject, string[]>();
    /// <summary>
    /// True from a load until the next frame starts, so Show knows the new scene has not run yet.
    /// </summary>
    static bool fresh;

    public static bool Ended
    {
        get { return Engine.QuitRequested; }
    }

    public static List<string> Start(string scene)
    {
        Engine.Loader = Load;
        Engine.Start(scene);
        return Show();
    }

    // A button of the running scene's script, or "frames N [Left|Right|Up|Down|Space ...]".
    public static List<string> Line(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The whole line, not its first word, must name the method, so "PushButtonNum1 x" finds
        // nothing; only methods declared on the script's own class count.
        MethodInfo button = Script.GetType().GetMethod(line,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
        // A bad count or key word makes the line fall through to the button lookup and be reported
        // as not a button; a count of 0 or less runs no frames.
        if (words.Length > 1 && words[0] == "frames" && int.TryParse(words[1], out int count)
            && Keys(words, out KeyCode[] keys))
        {
            for (int i = 0; i < count && !Ended; i++)
            {
                Frame(keys);
            }
        }
        else if (button != null && button.GetParameters().Length == 0)
        {
            button.Invoke(Script, null);
            // A button can only ask for a scene; loading it here lets Show report the new one at
            // once.
            Engine.LoadPendingScene();
        }
        else
        {
            screen.Add(line + " is not a button of this scene");
        }
        return Show();
    }

    // The words after "frames N": Left, Right, Up and Down stand for the arrow keys.
    static bool Keys(string[] words, out KeyCode[] keys)
    {
        keys = new KeyCode[words.Length - 2];
        for (int i = 2; i < words.Length; i++)
        {
            // Left becomes LeftArrow and Space stays as is; "frames 5" alone gives an empty array,
            // so no key is held.
            if (!Enum.TryParse(words[i] == "Space" ? words[i] : words[i] + "Arrow", out keys[i - 2]))
            {
                return false;
            }
        }
        return true;
    }

    static void Frame(params KeyCode[] keys)
    {
        // Cleared before the frame, because the frame may load a scene, and Load must then be able
        // to set it again.
        fresh = false;
        Engine.Frame(1 / 60f, keys);
    }

    static void Load(string scene)
    {
        screen.Add("scene " + scene);
        Script = Scenes.Build(scene);
        // Snapshot of the scene as built, so its objects are not listed as created; only changes
        // from its first frame on are shown.
        seen = Engine.Objects.ToDictionary(o => o, State);
        fresh = true;
    }

    // Runs a new scene's first frame, then lists what changed since the last look.
    static List<string> Show()
    {
        // Loops while frames load further scenes: intro's video ends in its first frame and loads
        // title, whose first frame then runs too.
        while (fresh && !Ended)
        {
            Frame();
        }
        List<string> lines = screen;
        screen = new List<string>();
        Dictionary<GameObject, string[]> now = Engine.Objects.ToDictionary(o => o, State);
        foreach ((GameObject obj, string[] state) in now)
        {
            if (!seen.TryGetValue(obj, out string[] before))
            {
                // A new object lists only its position, e.g. "Bullet(Clone) created at (-7, 2,
                // 0)".
                lines.Add(obj.name + " created" + state[1]);
                continue;
            }
            for (int i = 0; i < state.Length; i++)
            {
                if (state[i] != before[i])
                {
                    // Only the parts that changed are listed after the name, e.g. "Player at (-8,
                    // 7, 0)" or "buttonGomi1 hidden".
                    lines.Add(obj.name + state[i]);
                }
            }
        }
        // A load replaces seen with the new scene, so objects dropped by a load are never listed
        // as destroyed.
        lines.AddRange(seen.Keys.Where(o => !now.ContainsKey(o)).Select(o => o.name + " destroyed"));
        seen = now;
        if (Ended)
        {
            lines.Add("quit");
        }
        return lines;
    }

    static string[] State(GameObject obj)
    {
        Vector3 p = obj.transform.position;
        Text text = obj.GetComponent<Text>();
        Image image = obj.GetComponent<Image>();
        // Four parts in fixed order: shown or hidden, position with at most two decimals (8.25; a
        // third shows 0.33), the Text's text in quotes and the Image's sprite name; a part is
        // empty when the component is absent.
        return new[]
        {
            obj.activeSelf ? " shown" : " hidden",
            string.Format(CultureInfo.InvariantCulture, " at ({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z),
            text == null ? "" : ": \"" + text.text + "\"",
            image == null || image.sprite == null ? "" : " sprite " + image.sprite.name
        };
    }
}
