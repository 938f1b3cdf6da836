/*
 * Steps through a closing dialogue with four next buttons, each keeping its own press counter and
 * writing lines into a shared message box through DisplayMessage. The second press of buttons 1 to
 * 3 slides panelWalls to local x -1000, -2000 and -3000 in turn. Button 4 takes three presses, the
 * last of which loads the title scene. PushButtonMessage hides the box and DisplayMessage shows it
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndingManager : MonoBehaviour
{
    /// <summary>
    /// Press counters for the next buttons; buttons 1 to 3 stop counting at 1, so further presses
    /// repeat their second line and panel position.
    /// </summary>
    int Count1;
    int Count2;
    int Count3;
    int Count4;
    public GameObject panelWalls;
    public GameObject buttonMessage1;
    public GameObject buttonMessage;
    public GameObject buttonMessageText;
    public GameObject ButtonNext1;
    public GameObject ButtonNext2;
    public GameObject ButtonNext3;
    public GameObject ButtonNext4;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void PushButtonNext1()
    {
        if (Count1 == 0)
        {
            // The first press also hides buttonMessage1 before the shared box is used.
            buttonMessage1.SetActive(false);
            DisplayMessage("「けど、これで絶対安心ってわけではないんだ。」");
            Count1 = Count1 + 1;
        }
        else if (Count1 == 1)
        {
            DisplayMessage("「これはあくまでシミュレーションだからね…今回解決したもの以外にも、海の環境を変化させかねない課題はたくさんあるし…」");
            panelWalls.transform.localPosition = new Vector3(-1000, 0f, 0f);
        }
    }
    public void PushButtonNext2()
    {
        if (Count2 == 0)
        {
            DisplayMessage("「何より、もしまた人が海のことを考えない行動をとるようになれば、海の未来はまた元に戻りかねないんだ…」");
            Count2 = Count2 + 1;
        }
        else if (Count2 == 1)
        {
            DisplayMessage("「だからこそ、海洋問題は個人や国、みんなで考えないといけない問題なんだよ。」");
            panelWalls.transform.localPosition = new Vector3(-2000, 0f, 0f);
        }
    }
    public void PushButtonNext3()
    {
        if (Count3 == 0)
        {
            DisplayMessage("「もちろん君もね。ポイ捨てをしないだとか、君にだって環境を守るためにできることはたくさんあるよ。」");
            Count3 = Count3 + 1;
        }
        else if (Count3 == 1)
        {
            DisplayMessage("「一人一人がそのことを心掛けることができたら、きっと未来の海はきれいなままでいられるはず！」");
            panelWalls.transform.localPosition = new Vector3(-3000, 0f, 0f);
        }
    }
    public void PushButtonNext4()
    {
        if (Count4 == 0)
        {
            DisplayMessage("「みんなで一緒に、未来のきれいな海を守っていこうね！」");
            Count4 = Count4 + 1;
        }
        else if (Count4 == 1)
        {
            DisplayMessage("「それじゃ、またいつかどこかで。じゃあね！」");
            Count4 = Count4 + 1;
        }
        else if(Count4 == 2)
        {
            SceneManager.LoadScene("title");
        }
    }

    public void PushButtonMessage()
    {
        buttonMessage.SetActive(false);
    }
    /// <summary>
    /// Reactivates the box before setting its text, so a line appears even after PushButtonMessage
    /// hid it; buttonMessageText must carry a Text component.
    /// </summary>
    void DisplayMessage(string mes)
    {
        buttonMessage.SetActive(true);
        Text uiText = buttonMessageText.GetComponent<Text>();
        uiText.text = mes;
    }
}
