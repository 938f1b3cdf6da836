/*
 * Runs a point-and-click puzzle in which UI button callbacks move one wide panel, show messages
 * and advance a chain of bool progress flags. The views are six walls side by side on the panel.
 * PushButtonRight and PushButtonLeft step wallNo through them, and DisplayWall turns wallNo into
 * the panel's offset; some handlers also jump the panel straight to a second-row position. The
 * location handlers (Kokkai, Yakusyo, Runbee, Factory, Tanmatu) test the flags in order and act on
 * the first stage not yet done. Four lock puzzles cycle per-slot indices into sprite arrays, and a
 * matching combination sets the flag that opens the next stage. In the end Runbee loads the clear
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Wall ids run 1 to 6 with no gaps. The wrap-around in PushButtonRight and PushButtonLeft and
    /// the offset table in DisplayWall both rely on this.
    /// </summary>
    public const int WALL_LABO_1 = 1;
    public const int WALL_SEA = 2;
    public const int WALL_CITY_1 = 3;
    public const int WALL_CITY_2 = 4;
    public const int WALL_CITY_3 = 5;
    public const int WALL_LABO_2 = 6;

    /// <summary>
    /// Colour indices 0 to 8 index buttonColorPicture, which holds nine sprites. ChangeButtonColor
    /// wraps from COLOR_YELGREEN back to COLOR_BK.
    /// </summary>
    public const int COLOR_BK = 0;
    public const int COLOR_BLUE = 1;
    public const int COLOR_CYA = 2;
    public const int COLOR_GREEN = 3;
    public const int COLOR_OLANGE = 4;
    public const int COLOR_RED = 5;
    public const int COLOR_VIO = 6;
    public const int COLOR_YEL = 7;
    public const int COLOR_YELGREEN = 8;

    /// <summary>
    /// Slot indices into the per-lock state arrays and their button arrays. The five-slot lock uses
    /// the literal 4 for its fifth slot.
    /// </summary>
    public const int NO_1 = 0;
    public const int NO_2 = 1;
    public const int NO_3 = 2;
    public const int NO_4 = 3;

    /// <summary>
    /// Indices into buttonNumPicture. ChangeButtonNum wraps after NOM_4, so only NOM_1 to NOM_4 (0
    /// to 3) ever occur.
    /// </summary>
    public const int NOM_1 = 0;
    public const int NOM_2 = 1;
    public const int NOM_3 = 2;
    public const int NOM_4 = 3;
    public const int NOM_5 = 4;
    public const int NOM_6 = 5;
    public const int NOM_7 = 6;
    public const int NOM_8 = 7;
    public const int NOM_9 = 8;

    /// <summary>
    /// Digit indices 0 to 8, used by both memo locks to index their nine-sprite arrays.
    /// </summary>
    public const int NOMB_1 = 0;
    public const int NOMB_2 = 1;
    public const int NOMB_3 = 2;
    public const int NOMB_4 = 3;
    public const int NOMB_5 = 4;
    public const int NOMB_6 = 5;
    public const int NOMB_7 = 6;
    public const int NOMB_8 = 7;
    public const int NOMB_9 = 8;

    /// <summary>
    /// Puts every progress flag and lock slot in its starting state. It sets no sprite and does not
    /// move the panel, so the scene's own placement and images stay shown until the first press.
    /// buttonNumMemo2 is not set here and so starts from the array's default zeros, which equal
    /// NOMB_1.
    /// </summary>
    void Start()
    {
        wallNo = WALL_LABO_1;
        doesHaveMem = false;

        doesHaveGomi1 = false;
        doesHaveGomi2 = false;
        doesHaveGomi3 = false;
        doesHaveGomi4 = false;
        doesHaveGomi5 = false;
        doesHaveGomi6 = false;
        doesHaveGomi7 = false;
        doesReadMemo = false;
        doescleanCity = false;
        doescleanSea = false;
        doesHaveMeter = false;
        doeschecksmork = false;
        doesHaveMoney = false;
        doescleanAir = false;
        doescheckFish =false;
        doesSaveFish = false;
        
        
        buttonColor[NO_1] = COLOR_BK;
        buttonColor[NO_2] = COLOR_BK;
        buttonColor[NO_3] = COLOR_BK;
        buttonColor[NO_4] = COLOR_BK;

        buttonNum[NO_1] = NOM_1;
        buttonNum[NO_2] = NOM_1;
        buttonNum[NO_3] = NOM_1;
        buttonNum[NO_4] = NOM_1;

        // The three-digit memo lock uses only slots 0 to 2.
        buttonNumMemo[NO_1] = NOMB_1;
        buttonNumMemo[NO_2] = NOMB_1;
        buttonNumMemo[NO_3] = NOMB_1;

    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// The branches are tested in order and only the first true one runs. With the card but before
    /// the smoke check, it only reports access. After the check it grants the money once. Until the
    /// fish calculation it repeats the refusal. After that it sets doesSaveFish, which Runbee needs
    /// before the clear scene loads.
    /// </summary>
    public void PushButtonKokkai(){
        if (!doesHaveMem)
        {
            DisplayMessage("国会だ。協力してもらう場面がありそうだが、警備員が通してくれない…");
        }
        else if (!doeschecksmork)
        {
            DisplayMessage("研究員証があるので、警備員にいつでも通してもらえそうだ");
        }

        else if (doeschecksmork && !doesHaveMoney){
            // This is reached only when doeschecksmork is true. Setting doesHaveMoney here moves
            // the Factory handler to its order-number branch.
            DisplayMessage("国から助成金を受け取った！これで工場の対環境策ができそうだ");
            frameImage4.SetActive(true); 
            doesHaveMoney = true;
        }

        else if (!doescheckFish){
            DisplayMessage("「もう助成金は給付しただろう？」とのことだ");
        }

        else{
            // doesSaveFish is set only here. It is the last flag Runbee's final branch needs.
            DisplayMessage("計算結果を国に通達し、漁獲量に上限が設けられた！");
            frameImage6.SetActive(true);
            doesSaveFish = true;
            guardImage.SetActive(true);
        }
    }

    /// <summary>
    /// The card, then having closed memo text 3 (the only place doesReadMemo is set), unlocks the
    /// city clean-up. doescleanCity then stops the wall turns from putting the trash buttons back.
    /// </summary>
    public void PushButtonYakusyo(){
        if (!doesHaveMem)
        {
            DisplayMessage("市役所だ。海をきれいにするのに協力してもらう時があるかも…");
        }
        else if (!doesReadMemo)
        {
            DisplayMessage("市役所でポイ捨ての対策ができそうだが、どうすればいいかわからない…どこかでヒントを探そう");
        }
        else{
            DisplayMessage("メモの通り、ベンチやごみ箱を設置したことで、街のポイ捨てが改善し始めた");
            cleanImage.SetActive(true);
            gomiImage.SetActive(false);
            doescleanCity = true;
        }
    }

        /// <summary>
        /// Shows only a description until the exhaust fix sets doescleanAir. After that it moves
        /// the panel to the second-row view at x -5000, which DisplayWall never produces. wallNo
        /// stays as it was, so the next turn returns to a first-row wall.
        /// </summary>
        public void PushBuutonTanmatu(){
        if(!doescleanAir){
            DisplayMessage("ルンベエとは別のコンピュータにつながれた端末だ。何かの数式の計算に使うのだろうか…？");
        }
        else{
            panelWalls.transform.localPosition = new Vector3(-5000f , 1000f, 0f);
            DisplayMessage("このコンピュータに情報を入力して漁獲量の上限を算出するようだ");
            simulationImage2.SetActive(true);
        }
    }
    /// <summary>
    /// Acts as a hint giver for the first unfinished stage. Each branch, given that the ones before
    /// it failed, reduces to one missing flag: card, city, sea, smoke, money, air, fish count, fish
    /// saved. The final else therefore runs only when all eight are true.
    /// </summary>
    public void PushButtonRunbee(){
        if (!doesHaveMem)
        {
            DisplayMessage("「研究員証は左の部屋の、右側の金庫に入ってるよ。パスコードのヒントもこの辺りにあるはずなんだけど…」");
    }
        else if (doesHaveMem && !doescleanCity)
        {
            DisplayMessage("「それじゃあまずは、海のごみを何とかしよう。けど、実は海のごみを減らすだけじゃ解決はしないんだ。海のごみは、町から流されてくるものもあるからね…。」");
            
        

        }
        
    
        else if (doescleanCity && !doescleanSea)
        {
            DisplayMessage("「知ってた？実は海の中ものぞけるようになってるんだ。街のポイ捨ては減らしたから、あとは浜辺と海中をきれいにしよう！終わったらまた僕に話しかけてね。」");
            
        }
        else if (doescleanSea && !doeschecksmork)
        {
            DisplayMessage("「次は海の酸性化だね！海の酸性化は空気中の二酸化炭素が原因だから、近くの工場の煙を調べに行くといいかも。必要になる分析器は２つ目の金庫にあるよ！」");
            // Shows the first simulation image together with the smoke-stage hint. Factory shows
            // it again when the smoke is measured.
            simulationImage1.SetActive(true);
        }

        else if (doeschecksmork && !doesHaveMoney)
        {
            DisplayMessage("「近くの工場からは、かなりの二酸化炭素が出ているみたい…改善したほうがよさそうだね。でも大丈夫。改善には国が補助金を出してくれることもあるんだ。」");
        }
        

        else if (doesHaveMoney && !doescleanAir)
        {
            DisplayMessage("「あとは工場に戻って、注文番号を使って環境にいい設備を注文するだけかな。…なんだろう、なぜかまた面倒くさいことになりそうな予感がするよ…。」");
            
        }
        

        else if (doescleanAir && !doescheckFish)
        {
            DisplayMessage("「いよいよ最後だよ…。魚の取りすぎを防ぐには、漁獲量の上限を設けるといいね。海には魚が戻ってきてるはずだから、それぞれ数えて左の部屋のコンピュータで計算しよう！」");
            simulationImage2.SetActive(true);
        }
        

        else if (doescheckFish && !doesSaveFish)
        {
            DisplayMessage("「本当にお疲れ様だったね…。漁獲量はこれで算出したから、あとはこれを国に持っていくだけだね。あと一息だよ。がんばって！」");
        
        }
        
        else
        {
            // Loads the scene named "clear". Every progress field is lost with this object.
            SceneManager.LoadScene("clear");
        }
        
        
    }
    /// <summary>
    /// The same "must examine the smoke" message comes from two branches. One is before the sea is
    /// clean and the air is not fixed; the other is with a clean sea but no analyser. The
    /// measurement branch sets doeschecksmork and can repeat until the money arrives.
    /// </summary>
    public void PushButtonFactory(){
        if (!doesHaveMem)
        {
            DisplayMessage("工場だ。煙突から黒い煙がモクモク出ている…。");
        }
        else if (!doescleanSea && !doescleanAir)
        {
            DisplayMessage("いつか工場の煙を調べてみる必要がありそうだ…");
        }
        else if (doescleanSea && !doesHaveMeter)//分析器を見つけていなかったら
        {
            DisplayMessage("いつか工場の煙を調べてみる必要がありそうだ…");
        }
        else if(doescleanSea && doesHaveMeter && !doesHaveMoney){
            DisplayMessage("分析器を使って成分の調査をした。二酸化炭素がかなり出ているようだ…");
            frameImage3.SetActive(true);
            simulationImage1.SetActive(true);
            doeschecksmork = true;
        }
        else if(doesHaveMoney && !doescleanAir){
            // Moves the panel to the second-row view at x -2000, where the three-digit order lock
            // is placed. wallNo is not changed.
            panelWalls.transform.localPosition = new Vector3(-2000f , 1000f, 0f);
            DisplayMessage("注文番号の一部が濡れて読めなくなっている…。どうやら社員が遊びで書いたおかしなメモにしか番号のヒントは残っていないようだ…");
            
        }
        else 
        {
            // Reached once doescleanAir is set, or with the air fixed before the sea is clean.
            DisplayMessage("二酸化炭素はあまり出ていないようだ");
        }

    }

    public void PushButtonColor1()
    {
        ChangeButtonColor(NO_1);
    }

    public void PushButtonColor2()
    {
        ChangeButtonColor(NO_2);
    }

    public void PushButtonColor3()
    {
        ChangeButtonColor(NO_3);
    }

    public void PushButtonColor4()
    {
        ChangeButtonColor(NO_4);
    }

    /// <summary>
    /// Moves one colour slot forward by one and wraps 8 back to 0. For example, a slot at
    /// COLOR_YELGREEN (8) becomes 9, which is more than 8, so it resets to COLOR_BK. Red in slot
    /// one takes five presses from black. After each press all four slots are checked, and the
    /// doesHaveMem test makes the reward run only once.
    /// </summary>
    private void ChangeButtonColor(int buttonNo)
    {
        buttonColor[buttonNo]++;
        if (buttonColor[buttonNo] > COLOR_YELGREEN)
        {
            buttonColor[buttonNo] = COLOR_BK;
        }
        // Each ButtonCord entry must be assigned and must carry an Image component, or this line
        // throws.
        ButtonCord[buttonNo].GetComponent<Image>().sprite = buttonColorPicture[buttonColor[buttonNo]];

        //正解のパターンで赤 青 緑 黄になったら
        if (buttonColor[NO_1] == COLOR_RED &&
            buttonColor[NO_2] == COLOR_BLUE &&
            buttonColor[NO_3] == COLOR_GREEN &&
            buttonColor[NO_4] == COLOR_YEL && !doesHaveMem)
        {
            // The reward also hides all six memo texts so the card frame is not covered.
            DisplayMessage("研究員証を見つけた！");
            frameImage1.SetActive(true); 
            openPicture.SetActive(true);
            buttonMemoText1.SetActive(false);
            buttonMemoText2.SetActive(false);
            buttonMemoText3.SetActive(false);
            buttonMemoText4.SetActive(false);
            buttonMemoText5.SetActive(false);
            buttonMemoText6.SetActive(false);
            
            doesHaveMem = true;
        }
    }

    public void PushButtonNum1()
    {
        ChangeButtonNum(NO_1);
    }

    public void PushButtonNum2()
    {
        ChangeButtonNum(NO_2);
    }

    public void PushButtonNum3()
    {
        ChangeButtonNum(NO_3);
    }

    public void PushButtonNum4()
    {
        ChangeButtonNum(NO_4);
    }

    /// <summary>
    /// Same cycle as the colour lock, but over four values (0 to 3). The target is the index
    /// pattern 1,2,0,3. From the start that takes one press on slot one, two on slot two, none (or
    /// four) on slot three and three on slot four. The doesHaveMeter test limits the reward to one
    /// time.
    /// </summary>
    private void ChangeButtonNum(int buttonNo)
    {
        buttonNum[buttonNo]++;
        if (buttonNum[buttonNo] > NOM_4)
        {
            buttonNum[buttonNo] = NOM_1;
        }
        ButtonNumCord[buttonNo].GetComponent<Image>().sprite = buttonNumPicture[buttonNum[buttonNo]];

        //正解のパターンで1203になったら
        if (buttonNum[NO_1] == NOM_2 &&
            buttonNum[NO_2] == NOM_3 &&
            buttonNum[NO_3] == NOM_1 &&
            buttonNum[NO_4] == NOM_4 && !doesHaveMeter)
        {
            DisplayMessage("分析器を見つけた！");
            frameImage2.SetActive(true); 
            openPicture2.SetActive(true);
            buttonMemoText1.SetActive(false);
            buttonMemoText2.SetActive(false);
            buttonMemoText3.SetActive(false);
            buttonMemoText4.SetActive(false);
            buttonMemoText5.SetActive(false);
            buttonMemoText6.SetActive(false);
            doesHaveMeter = true;
        }
    }

    public void PushButtonNumM1()
    {
        ChangeButtonNumM(NO_1);
    }

    public void PushButtonNumM2()
    {
        ChangeButtonNumM(NO_2);
    }

    public void PushButtonNumM3()
    {
        ChangeButtonNumM(NO_3);
    }

    /// <summary>
    /// Cycles three digit slots from 0 to 8. The target indices are 5,8,7. No progress flag guards
    /// the check, so any press that leaves the slots matched runs the success steps again.
    /// </summary>
    private void ChangeButtonNumM(int buttonNo)
    {
        buttonNumMemo[buttonNo]++;
        if (buttonNumMemo[buttonNo] > NOMB_9)
        {
            buttonNumMemo[buttonNo] = NOMB_1;
        }
        ButtonNumMem[buttonNo].GetComponent<Image>().sprite = ButtonNumMemoPicture[buttonNumMemo[buttonNo]];

        if (buttonNumMemo[NO_1] == NOMB_6 &&
            buttonNumMemo[NO_2] == NOMB_9 &&
            buttonNumMemo[NO_3] == NOMB_8)
        {
            // Puts the panel at the WALL_CITY_1 offset (x -2000, y 0) without changing wallNo. It
            // also reveals buttonFish1_2 and buttonFish5_1, the entry points of the two fish-count
            // button trees.
            panelWalls.transform.localPosition = new Vector3(-2000f , 0f, 0f);
            DisplayMessage("注文・取り付けに成功した！工場の排気が改善し始めた！");
            frameImage5.SetActive(true); 
            cleanAirImage.SetActive(true);
            buttonFish1_2.SetActive(true);
            buttonFish5_1.SetActive(true);

            doescleanAir = true;
        }

    }

     public void PushButtonNumM12()
    {
        ChangeButtonNumM2(NO_1);
    }

    public void PushButtonNumM22()
    {
        ChangeButtonNumM2(NO_2);
    }

    public void PushButtonNumM32()
    {
        ChangeButtonNumM2(NO_3);
    }

    public void PushButtonNumM42()
    {
        ChangeButtonNumM2(NO_4);
    }
    /// <summary>
    /// The NO_ constants stop at index 3, so the fifth slot is passed as the literal 4.
    /// </summary>
    public void PushButtonNumM52()
    {
        ChangeButtonNumM2(4);
    }


    /// <summary>
    /// Five digit slots from 0 to 8, with target indices 3,2,5,1,1. buttonNumMemo2 holds five
    /// entries to match. On a match it sets doescheckFish and moves the panel to the WALL_LABO_2
    /// offset, leaving wallNo as it was.
    /// </summary>
    private void ChangeButtonNumM2(int buttonNo)
    {
        buttonNumMemo2[buttonNo]++;
        if (buttonNumMemo2[buttonNo] > NOMB_9)
        {
            buttonNumMemo2[buttonNo] = NOMB_1;
        }
        ButtonNumMem2[buttonNo].GetComponent<Image>().sprite = ButtonNumMemoPicture2[buttonNumMemo2[buttonNo]];

        if (buttonNumMemo2[NO_1] == NOMB_4 &&
            buttonNumMemo2[NO_2] == NOMB_3 &&
            buttonNumMemo2[NO_3] == NOMB_6 &&
            buttonNumMemo2[NO_4] == NOMB_2 &&
            buttonNumMemo2[4] == NOMB_2)
        {
            panelWalls.transform.localPosition = new Vector3(-5000f , 0f, 0f);
            guardImage2.SetActive(true);
            DisplayMessage("漁獲量の上限を算出した！");

            doescheckFish = true;
        }
    }

    public void PushButtonPoster(){
        DisplayMessage("どうやら「海洋ごみ」「魚の取りすぎ」「海の酸性化」を解決する必要があるようだ");
    }

    /// <summary>
    /// Hides the message object. The text stays until the next DisplayMessage replaces it.
    /// </summary>
    public void PushButtonMessage()
    {
        buttonMessage.SetActive(false);
    }

    /// <summary>
    /// Every message goes through this one object, so a new message replaces the one shown.
    /// buttonMessageText must carry a UI Text component.
    /// </summary>
    private void DisplayMessage(string mes)
    {
        buttonMessage.SetActive(true);
        buttonMessageText.GetComponent<Text>().text = mes;
    }

    /// <summary>
    /// Opens the underwater view at (-1000, 1000), below the sea wall. wallNo is not changed.
    /// </summary>
    public void PushButtonSea()
    {
        panelWalls.transform.localPosition = new Vector3(-1000f , 1000f, 0f);
    }

    /// <summary>
    /// Each of the seven trash handlers hides its own button, sets its own flag and checks the
    /// other six. Whichever piece is picked last sets doescleanSea, whatever the order. For
    /// example, after pieces 1 to 6, picking 7 finds the six others true.
    /// </summary>
    public void PushButtonGomi1()
    {
        buttonGomi1.SetActive(false);
        doesHaveGomi1 = true;
        if( doesHaveGomi2 &&
            doesHaveGomi3 &&
            doesHaveGomi4 &&
            doesHaveGomi5 &&
            doesHaveGomi6 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }

    public void PushButtonGomi2()
    {
        buttonGomi2.SetActive(false);
        doesHaveGomi2 = true;
        if( doesHaveGomi1 &&
            doesHaveGomi3 &&
            doesHaveGomi4 &&
            doesHaveGomi5 &&
            doesHaveGomi6 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }

    public void PushButtonGomi3()
    {
        buttonGomi3.SetActive(false);
        doesHaveGomi3 = true;
        if( doesHaveGomi1 &&
            doesHaveGomi2 &&
            doesHaveGomi4 &&
            doesHaveGomi5 &&
            doesHaveGomi6 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }

    public void PushButtonGomi4()
    {
        buttonGomi4.SetActive(false);
        doesHaveGomi4 = true;
        if( doesHaveGomi1 &&
            doesHaveGomi2 &&
            doesHaveGomi3 &&
            doesHaveGomi5 &&
            doesHaveGomi6 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }

    public void PushButtonGomi5()
    {
        buttonGomi5.SetActive(false);
        doesHaveGomi5 = true;
        if( doesHaveGomi1 &&
            doesHaveGomi2 &&
            doesHaveGomi3 &&
            doesHaveGomi4 &&
            doesHaveGomi6 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }

    public void PushButtonGomi6()
    {
        buttonGomi6.SetActive(false);
        doesHaveGomi6 = true;
        if (doesHaveGomi1 &&
            doesHaveGomi2 &&
            doesHaveGomi3 &&
            doesHaveGomi4 &&
            doesHaveGomi5 &&
            doesHaveGomi7)
        {
            doescleanSea = true;
        }
    }
    public void PushButtonGomi7()
    {
        buttonGomi7.SetActive(false);
        doesHaveGomi7 = true;
        if (doesHaveGomi1 &&
            doesHaveGomi2 &&
            doesHaveGomi3 &&
            doesHaveGomi4 &&
            doesHaveGomi5 &&
            doesHaveGomi6)
        {
            doescleanSea = true;
        } 
        
    }
    /// <summary>
    /// The fish buttons form two trees of button groups. Each press hides its group and shows the
    /// next one, and no count is stored. From 1_2 the group 2_2, 3_4 and 3_5 appears. 2_2 goes back
    /// to 1_2. 3_4 leads to 3_3 and 1_4, and 3_5 leads to 5_2 and 4_2.
    /// </summary>
    public void PushButtonFish1_2()
    {
        buttonFish1_2.SetActive(false);
        buttonFish2_2.SetActive(true);
        buttonFish3_4.SetActive(true);
        buttonFish3_5.SetActive(true);
    }

    public void PushButtonFish2_2()
    {
        buttonFish1_2.SetActive(true);
        buttonFish2_2.SetActive(false);
        buttonFish3_4.SetActive(false);
        buttonFish3_5.SetActive(false);
    }
    public void PushButtonFish3_4()
    {
        buttonFish3_4.SetActive(false);
        buttonFish2_2.SetActive(false);
        buttonFish3_5.SetActive(false);
        buttonFish3_3.SetActive(true);
        buttonFish1_4.SetActive(true);
    }
    public void PushButtonFish3_5()
    {
        buttonFish3_4.SetActive(false);
        buttonFish2_2.SetActive(false);
        buttonFish3_5.SetActive(false);
        buttonFish5_2.SetActive(true);
        buttonFish4_2.SetActive(true);
    }

    /// <summary>
    /// Both of the 3_4 children show 2_2 and 3_5 again, but not 3_4.
    /// </summary>
    public void PushButtonFish3_3()
    {
        buttonFish3_3.SetActive(false);
        buttonFish1_4.SetActive(false);
        buttonFish2_2.SetActive(true);
        buttonFish3_5.SetActive(true);
    }
    public void PushButtonFish1_4()
    {
        buttonFish3_3.SetActive(false);
        buttonFish1_4.SetActive(false);
        buttonFish2_2.SetActive(true);
        buttonFish3_5.SetActive(true);
    }
    /// <summary>
    /// Both of the 3_5 children show 3_4 and 1_2 together.
    /// </summary>
    public void PushbuttonFish5_2()
    {
        buttonFish5_2.SetActive(false);
        buttonFish4_2.SetActive(false);
        buttonFish3_4.SetActive(true);
        buttonFish1_2.SetActive(true);
    }
     public void PushbuttonFish4_2()
    {
        buttonFish5_2.SetActive(false);
        buttonFish4_2.SetActive(false);
        buttonFish3_4.SetActive(true);
        buttonFish1_2.SetActive(true);
    }
    /// <summary>
    /// The second tree: 5_1 opens 1_1 and 2_3. 1_1 opens 3_6, 4_1 and 1_3, and 2_3 opens 2_1, 3_1
    /// and 3_2. Each of those six children shows 1_1, 2_3 and 5_1 again.
    /// </summary>
    public void PushbuttonFish5_1()
    {
        buttonFish5_1.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
    }
    public void pushbuttonFish1_1()
    {
        buttonFish1_1.SetActive(false);
        buttonFish2_3.SetActive(false);
        buttonFish3_6.SetActive(true);
        buttonFish4_1.SetActive(true);
        buttonFish1_3.SetActive(true);
    }
    public void PushbuttonFish2_3()
    {
        buttonFish1_1.SetActive(false);
        buttonFish2_3.SetActive(false);
        buttonFish2_1.SetActive(true);
        buttonFish3_1.SetActive(true);
        buttonFish3_2.SetActive(true);
    }
    public void PushbuttonFish3_6()
    {
        buttonFish3_6.SetActive(false);
        buttonFish4_1.SetActive(false);
        buttonFish1_3.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }
    public void PushbuttonFish4_1()
    {
        buttonFish3_6.SetActive(false);
        buttonFish4_1.SetActive(false);
        buttonFish1_3.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }
    public void PushbuttonFish1_3()
    {
        buttonFish3_6.SetActive(false);
        buttonFish4_1.SetActive(false);
        buttonFish1_3.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }
    public void PushbuttonFish2_1()
    {
        buttonFish2_1.SetActive(false);
        buttonFish3_1.SetActive(false);
        buttonFish3_2.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }
    public void PushbuttonFish3_1()
    {
        buttonFish2_1.SetActive(false);
        buttonFish3_1.SetActive(false);
        buttonFish3_2.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }
    public void PushbuttonFish3_2()
    {
        buttonFish2_1.SetActive(false);
        buttonFish3_1.SetActive(false);
        buttonFish3_2.SetActive(false);
        buttonFish1_1.SetActive(true);
        buttonFish2_3.SetActive(true);
        buttonFish5_1.SetActive(true);
    }

    /// <summary>
    /// Each memo opener shows its text and hides the message and all six frame images. Which other
    /// memo texts it hides differs by memo: 1 hides 6; 2 hides 1, 3 and 6; 3 hides 1 and 6; 4 hides
    /// 5; 5 hides 4; 6 hides 1, 2 and 3. Any other text stays open.
    /// </summary>
    public void PushButtonMemo1()
    {
        buttonMemoText1.SetActive(true);
        buttonMemoText6.SetActive(false);
        buttonMessage.SetActive(false);
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
        
    }

    public void PushButtonMemoText1()
    {
        buttonMemoText1.SetActive(false);
        
    }

    public void PushButtonMemo2()
    {
        buttonMemoText2.SetActive(true);
        buttonMessage.SetActive(false);
        buttonMemoText1.SetActive(false);
        buttonMemoText6.SetActive(false);
        buttonMemoText3.SetActive(false);
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
    }

    public void PushButtonMemoText2()
    {
        buttonMemoText2.SetActive(false);
    }

    public void PushButtonMemo3()
    {
        buttonMemoText3.SetActive(true);
        buttonMemoText6.SetActive(false);
        buttonMessage.SetActive(false);
        buttonMemoText1.SetActive(false); 
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
    }


    /// <summary>
    /// Closing memo text 3 is the only way to set doesReadMemo, which Yakusyo needs for the city
    /// clean-up.
    /// </summary>
    public void PushButtonMemoText3()
    {
        buttonMemoText3.SetActive(false);
        doesReadMemo = true;
    }

    public void PushButtonMemo4()
    {
        buttonMemoText4.SetActive(true);
        buttonMemoText5.SetActive(false);
        buttonMessage.SetActive(false);
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
    }

    public void PushButtonMemoText4()
    {
        buttonMemoText4.SetActive(false);
    }
    public void PushButtonMemo5()
    {
        buttonMemoText5.SetActive(true);
        buttonMemoText4.SetActive(false);
        buttonMessage.SetActive(false);
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
}

    public void PushButtonMemoText5()
    {
        buttonMemoText5.SetActive(false);
    }

    public void PushButtonMemo6()
    {
        buttonMemoText6.SetActive(true);
        buttonMemoText1.SetActive(false);
        buttonMemoText2.SetActive(false);
        buttonMemoText3.SetActive(false);
        buttonMessage.SetActive(false);
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
    }

    public void PushButtonMemoText6()
    {
        buttonMemoText6.SetActive(false);
    }
    /// <summary>
    /// Frame images are the reward pop-ups shown when a stage is done. Each frame button closes its
    /// own image.
    /// </summary>
    public void PushButtonFrame1()
    {
        frameImage1.SetActive(false);
    }
    public void PushButtonFrame2()
    {
        frameImage2.SetActive(false);
    }
    public void PushButtonFrame3()
    {
        frameImage3.SetActive(false);
    }
    public void PushButtonFrame4()
    {
        frameImage4.SetActive(false);
    }
    public void PushButtonFrame5()
    {
        frameImage5.SetActive(false);
    }
    public void PushButtonFrame6()
    {
        frameImage6.SetActive(false);
    }
    /// <summary>
    /// Hides only the message object.
    /// </summary>
    private void ClearButtons()
    {
        buttonMessage.SetActive(false);
    }

    /// <summary>
    /// Steps to the next wall and wraps 6 back to 1. Until doescleanCity is set, each turn shows
    /// all seven trash buttons again and clears their flags and doescleanSea. All seven pieces then
    /// have to be picked again after any turn. Any reward pop-up and the message are also closed.
    /// </summary>
    public void PushButtonRight()
    {
        wallNo++;
        if (wallNo > WALL_LABO_2)
        {
            wallNo = WALL_LABO_1;
        }
        if(!doescleanCity){
            buttonGomi1.SetActive(true);
            buttonGomi2.SetActive(true);
            buttonGomi3.SetActive(true);
            buttonGomi4.SetActive(true);
            buttonGomi5.SetActive(true);
            buttonGomi6.SetActive(true);
            buttonGomi7.SetActive(true);
            doesHaveGomi1 =false;
            doesHaveGomi2 =false;
            doesHaveGomi3 =false;
            doesHaveGomi4 =false;
            doesHaveGomi5 =false;
            doesHaveGomi6 =false;
            doesHaveGomi7 =false;
            doescleanSea =false;
        }
        DisplayWall();
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
        ClearButtons();
        
    }

    /// <summary>
    /// Steps back one wall and wraps 1 to 6. Until the city is clean it shows the trash again and
    /// clears doescleanSea, but unlike PushButtonRight it keeps the seven per-piece flags. Picking
    /// one piece after a left turn can therefore find the other six already true.
    /// </summary>
    public void PushButtonLeft()
    {
        wallNo--;
        if(wallNo < WALL_LABO_1)
        {
            wallNo = WALL_LABO_2;
        }
        if(!doescleanCity){
            buttonGomi1.SetActive(true);
            buttonGomi2.SetActive(true);
            buttonGomi3.SetActive(true);
            buttonGomi4.SetActive(true);
            buttonGomi5.SetActive(true);
            buttonGomi6.SetActive(true);
            buttonGomi7.SetActive(true);
            doescleanSea =false;
        }
        DisplayWall();
        ClearButtons();
        frameImage1.SetActive(false);
        frameImage2.SetActive(false);
        frameImage3.SetActive(false);
        frameImage4.SetActive(false);
        frameImage5.SetActive(false);
        frameImage6.SetActive(false);
       
    }
    
    /// <summary>
    /// Each wall lies 1000 units to the left of the one before, so x = -(wallNo - 1) * 1000 with y
    /// = 0. For example, WALL_CITY_2 (4) gives -3000. Values outside 1 to 6 return without moving
    /// the panel. The second-row views (y 1000) are reached only by direct position changes
    /// elsewhere.
    /// </summary>
    private void DisplayWall()
    {
        switch(wallNo)
        {
            case WALL_LABO_1:
                panelWalls.transform.localPosition = new Vector3( 0, 0, 0);
                break;
            case WALL_SEA:
                panelWalls.transform.localPosition = new Vector3(-1000, 0, 0);
                break;
            case WALL_CITY_1:
                panelWalls.transform.localPosition = new Vector3(-2000, 0, 0);
                break;
            case WALL_CITY_2:
                panelWalls.transform.localPosition = new Vector3(-3000, 0, 0);
                break;
            case WALL_CITY_3:
                panelWalls.transform.localPosition = new Vector3(-4000, 0, 0);
                break;
            case WALL_LABO_2:
                panelWalls.transform.localPosition = new Vector3(-5000, 0, 0);
                break;
            default:
                return;
        }
    }
    	/// <summary>
    	/// Unity serialises these public arrays, so sizes set in the Inspector replace these
    	/// initial lengths. Each must still hold one object per slot (4, 4, 3 and 5).
    	/// </summary>
    	public GameObject[] ButtonCord = new GameObject[4];
		public GameObject[] ButtonNumCord = new GameObject[4];
		public GameObject[] ButtonNumMem = new GameObject[3];
public GameObject[] ButtonNumMem2 = new GameObject[5];
	
		/// <summary>
		/// Each sprite array must cover every index its lock can reach: 9 colours, 4 numbers, 9
		/// digits and 9 digits.
		/// </summary>
		public Sprite[] buttonColorPicture = new Sprite[9];
		public Sprite[] buttonNumPicture = new Sprite[4];
		public Sprite[] ButtonNumMemoPicture = new Sprite[9];
public Sprite[] ButtonNumMemoPicture2 = new Sprite[9];
		
		/// <summary>
		/// The current index of each lock slot. buttonNumMemo has four entries, but only 0 to 2 are
		/// read or written.
		/// </summary>
		private int[] buttonColor = new int[4];
		private int[] buttonNum = new int[4];
		private int[] buttonNumMemo = new int[4];
private int[] buttonNumMemo2 = new int[5];
	

    // Public variables ---------------
    public GameObject panelWalls;
    /// <summary>
    /// The message object that DisplayMessage shows and the wall turns and memo openers hide.
    /// buttonMessageText holds its Text.
    /// </summary>
    public GameObject buttonMessage;
    public GameObject buttonMessageText;
    public GameObject buttonRunbee;
    public GameObject buttonYakusyo;
    public GameObject buttonKokkai;
    public GameObject buttonFactory;
    /// <summary>
    /// Hint images. Runbee and Factory show the first one, and Runbee and Tanmatu show the second.
    /// This class never hides either.
    /// </summary>
    public GameObject simulationImage1;
    public GameObject simulationImage2;
    public GameObject openPicture;
    public GameObject openPicture2;
    public GameObject cleanImage;
    public GameObject cleanAirImage;
    public GameObject gomiImage;
    public GameObject guardImage;
    public GameObject guardImage2;
    /// <summary>
    /// Reward pop-ups shown by the lock and stage handlers. The memo openers, the wall turns and
    /// their own frame buttons close them.
    /// </summary>
    public GameObject frameImage1;
    public GameObject frameImage2;
    public GameObject frameImage3;
    public GameObject frameImage4;
    public GameObject frameImage5;
    public GameObject frameImage6;


    public GameObject buttonPoster;
    public GameObject buttontanmatu;

    public GameObject buttonMemo1;
    public GameObject buttonMemoText1;
    public GameObject buttonMemo2;
    public GameObject buttonMemoText2;
    public GameObject buttonMemo3;
    public GameObject buttonMemo4;
    public GameObject buttonMemo5;
    public GameObject buttonMemo6;
    public GameObject buttonMemoText3;
    public GameObject buttonMemoText4;
    public GameObject buttonMemoText5;
    public GameObject buttonMemoText6;
    public GameObject buttonFrame1;
    public GameObject buttonFrame2;
    public GameObject buttonFrame3;
    public GameObject buttonFrame4;
    public GameObject buttonFrame5;
    public GameObject buttonFrame6;

    public GameObject buttonSea;
    /// <summary>
    /// Trash buttons. Their handlers hide them and the wall turns show them again while the city is
    /// not clean.
    /// </summary>
    public GameObject buttonGomi1;
    public GameObject buttonGomi2;
    public GameObject buttonGomi3;
    public GameObject buttonGomi4;
    public GameObject buttonGomi5;
    public GameObject buttonGomi6;
    public GameObject buttonGomi7;

    /// <summary>
    /// Fish-count buttons switched on and off as groups by the PushButtonFish handlers.
    /// buttonFish1_2 and buttonFish5_1 are first shown when the exhaust lock is solved.
    /// </summary>
    public GameObject buttonFish1_1;
    public GameObject buttonFish1_2;
    public GameObject buttonFish1_3;
    public GameObject buttonFish1_4;
    public GameObject buttonFish2_1;
    public GameObject buttonFish2_2;
    public GameObject buttonFish2_3;
    public GameObject buttonFish3_1;
    public GameObject buttonFish3_2;
    public GameObject buttonFish3_3;
    public GameObject buttonFish3_4;
    public GameObject buttonFish3_5;
    public GameObject buttonFish3_6;
    public GameObject buttonFish4_1;
    public GameObject buttonFish4_2;
    public GameObject buttonFish5_1;
    public GameObject buttonFish5_2;
    // Private variables ----------------
    private int wallNo;
    /// <summary>
    /// Set only when the colour lock matches. The Kokkai, Yakusyo, Runbee and Factory handlers each
    /// test it first.
    /// </summary>
    bool doesHaveMem;

    bool doesHaveGomi1;
    bool doesHaveGomi2;
    bool doesHaveGomi3;
    bool doesHaveGomi4;
    bool doesHaveGomi5;
    bool doesHaveGomi6;
    bool doesHaveGomi7;
    /// <summary>
    /// Each of these flags is set in only one place. doesReadMemo is set by closing memo text 3,
    /// doescleanCity by Yakusyo and doescleanSea by the last trash pick (the wall turns clear it
    /// before the city is clean). doesHaveMeter comes from the number lock, doeschecksmork from
    /// Factory and doesHaveMoney from Kokkai. doescleanAir comes from the three-digit lock,
    /// doescheckFish from the five-digit lock, and doesSaveFish from Kokkai's final branch.
    /// </summary>
    bool doesReadMemo;
    bool doescleanCity;
    bool doescleanSea;
    bool doesHaveMeter;
    bool doeschecksmork;
    bool doesHaveMoney;
    bool doescleanAir;
    bool doescheckFish;
    bool doesSaveFish;
	
}
