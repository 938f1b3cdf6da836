/*
 * Runs the opening tutorial as a chain of button-driven dialogue steps. Each PushButtonNext
 * handler shows its next line through DisplayMessage. On its last step, a handler slides
 * panelWalls 1000 units further left to bring in the next page. Per-handler counters record which
 * line comes next, and PushButtonNext7 finally loads GameScene. PushButtonMessage hides the
 * message box, and the next DisplayMessage call shows it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OpeningManager : MonoBehaviour
{
    public GameObject panelWalls;
    public GameObject ImageRei;
    public GameObject buttonMessage1;
    public GameObject buttonMessage;
    public GameObject buttonMessageText;

    public GameObject ButtonNext1;
    public GameObject ButtonNext2;
    public GameObject ButtonNext3;
    public GameObject ButtonNext4;
    public GameObject ButtonNext5;
    public GameObject ButtonNext6;
    public GameObject ButtonNext7;

    /// <summary>
    /// These counters hold the step reached by PushButtonNext1, 2, 3, 6 and 7 in that order.
    /// PushButtonNext4 and 5 have a single step each, so they need no counter.
    /// </summary>
    int Count1 = 0;
    int Count2 = 0;
    int Count3 = 0;
    int Count4 = 0;
    int Count5 = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushButtonNext1()
    {
        // The first press also hides buttonMessage1. Later presses move on to the branches below.
        if (Count1 == 0)
        {
            buttonMessage1.SetActive(false);
            DisplayMessage("「ここは、日々海をきれいにするための研究をしている、”海洋環境研究所”。この研究所は、僕をメインコンピュータとして無人制御で動いているんだよ。」");
            Count1++;
        }
        else if (Count1 == 1)
        {
            DisplayMessage("「けど今、少し困ったことになってるんだ…。」");
            Count1++;
        }
        else if (Count1 == 2)
        {
            DisplayMessage("「これは、人間が今のままの暮らしを続けていたら海はどうなるかのシミュレーション映像なんだけど…ごらんの通り、ひどい状況でね…」");
            // Count1 is not advanced here, so every further press repeats this line and this move.
            // Page positions step by -1000, from -1000 here to -6000 in PushButtonNext6.
            panelWalls.transform.localPosition = new Vector3(-1000, 0, 0);
        }

    }

    public void PushButtonNext2()
    {
        if (Count2 == 0)
        {
            DisplayMessage("「もしこんな風に海の環境が変わってしまったら、海の生き物はどんどん減っていくし、人もいつか生きていけなくなっちゃう…！」");
            Count2++;
        }
        else if (Count2 == 1)
        {
            DisplayMessage("「もちろん、僕も何とかしたいんだけど、僕はもともと違う仕事をしてたからね…ここの機械に慣れてなくって、ここにつながれたまま動けなくなっちゃったんだ。」");
            // Count2 also stays at 1, so repeated presses keep the panel at -2000.
            panelWalls.transform.localPosition = new Vector3(-2000, 0, 0);
        }
    }

    public void PushButtonNext3()
    {
        if (Count3 == 0)
        {
            DisplayMessage("「だから、本当は一人一人が海の環境のことを考えて行動してくれるのが一番いいんだけど…君には僕の代わりに、海の環境をきれいにする手伝いをしてほしいんだ！」");
            Count3++;
        }
        else if (Count3 == 1)
        {
            DisplayMessage("「それじゃあ、画面の説明をはじめるよ！」");
            panelWalls.transform.localPosition = new Vector3(-3000, 0, 0);

        }

    }

    public void PushButtonNext4()
    {
        DisplayMessage("「この２つのボタンは、場所の切り替えボタンだよ。このどちらかのボタンを押すと…」");
        panelWalls.transform.localPosition = new Vector3(-4000, 0, 0);
    }

    public void PushButtonNext5()
    {
        DisplayMessage("「こんな風に、場所を移動することができるんだ！」");
        panelWalls.transform.localPosition = new Vector3(-5000, 0, 0);
    }

    public void PushButtonNext6()
    {
        if (Count4 == 0)
        {
            DisplayMessage("「こうやっていろんな場所に行ったり、いろんなものや建物を調べたりして、海の環境の様々な問題を解決していってね！」");
            // ImageRei becomes visible together with this line. No code here hides it again.
            ImageRei.SetActive(true);
            Count4++;
        }
        else if (Count4 == 1)
        {
            DisplayMessage("「あと、僕も進み具合に応じて色々なアドバイスをするから、困ったときや課題を一つ解決したときは、僕に話しかけてくれると嬉しいな。」");
            panelWalls.transform.localPosition = new Vector3(-6000, 0, 0);
        }
    }

    public void PushButtonNext7()
    {
        if(Count5 == 0)
        {
            DisplayMessage("「さあ、これで操作方法はばっちりだね！」");
            Count5++;
        }
        else if (Count5 == 1)
        {
            DisplayMessage("「とりあえず、まずはこの研究所の研究員証を探そう。研究員証がないと、怪しがられて協力してくれないところもあるからね。」");
            Count5++;
        }
        else if (Count5 == 2)
        {
            DisplayMessage("「研究員証は、左の部屋の右の金庫に入ってるはずだよ。僕はパスワードのヒントがわからなくて、まだ開けたことはないけどね…。」");
            Count5++;
        }
        else if(Count5 == 3)
        {
            DisplayMessage("「じゃあ、君一人だけに任せるのは忍びないけど…たのんだよ！」");
            Count5++;
        }
        else
        {
            // Reached on the fifth press and every later one, after Count5 has climbed from 0 to 4
            // through the four lines above.
            SceneManager.LoadScene("GameScene");
        }
            
    }
    public void PushButtonMessage()
    {
        buttonMessage.SetActive(false);
    }

    private void DisplayMessage(string mes)
    {
        // The box is reactivated before the text is set, so the line appears even after
        // PushButtonMessage hid it.
        buttonMessage.SetActive(true);
        buttonMessageText.GetComponent<Text>().text = mes;
    }

}
