/*
 * Builds each scene from code: Build looks the name up in a table of builders, each of which
 * registers its objects in the running scene and returns the scene's script. Ui fills a script's
 * public GameObject fields and already allocated GameObject and Sprite arrays with objects named
 * after the fields, so Game can report them by field name.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

// What Unity's scene files would hold: each scene's script on a GameObject, its public fields filled.
public static partial class Scenes
{
    static Dictionary<string, System.Func<MonoBehaviour>> table = new Dictionary<string, System.Func<MonoBehaviour>>
    {
        { "intro", Intro },
        { "title", Ui<TitleManager> },
        { "opening", Ui<OpeningManager> },
        { "GameScene", Ui<GameManager> },
        { "clear", Ui<ClearManager> },
        { "ending", Ui<EndingManager> },
        { "title2", Ui<TitleManager2> },
        { "gameover", Ui<GameOverManager> },
        { "shoot", Shoot },
        { "clear_2", Ui<Clear2> },
    };

    public static MonoBehaviour Build(string scene)
    {
        // An unknown name throws KeyNotFoundException from the dictionary.
        return table[scene]();
    }

    static MonoBehaviour Intro()
    {
        GameObject video = Add(new GameObject("VideoPlayer"));
        video.AddComponent<VideoPlayer>();
        VideoSceneTransition transition = video.AddComponent<VideoSceneTransition>();
        transition.nextSceneName = "title";
        return transition;
    }

    static MonoBehaviour Ui<T>() where T : MonoBehaviour, new()
    {
        T script = Add(new GameObject(typeof(T).Name)).AddComponent<T>();
        // GetFields without flags gives the public fields, static ones included; fields of other
        // types keep what the script gave them.
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            object value = field.GetValue(script);
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Placeholder(field.Name));
            }
            // Only arrays the script already allocated are filled; a null array does not match the
            // pattern and stays null.
            for (int i = 0; value is GameObject[] slots && i < slots.Length; i++)
            {
                slots[i] = Placeholder(field.Name + "[" + i + "]");
            }
            for (int i = 0; value is Sprite[] sprites && i < sprites.Length; i++)
            {
                sprites[i] = new Sprite { name = field.Name + "[" + i + "]" };
            }
        }
        return script;
    }

    static GameObject Placeholder(string name)
    {
        // Each placeholder carries an Image and a Text, so State reports its text and sprite, e.g.
        // "ButtonCord[0] sprite buttonColorPicture[0]".
        GameObject placeholder = Add(new GameObject(name));
        placeholder.AddComponent<Image>();
        placeholder.AddComponent<Text>();
        return placeholder;
    }

    static GameObject Add(GameObject obj)
    {
        // Only objects added here are in the running scene: they get frames and collisions and
        // show in Game's reports.
        Engine.Objects.Add(obj);
        return obj;
    }
}
