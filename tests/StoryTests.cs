/*
 * Checks the menu scenes and the puzzle scene by pressing buttons through Game and matching the
 * lines it reports. Solution holds the puzzle's presses in order, and Play replays its first N
 * steps on a fresh GameScene, so a test can ask how a building or Runbee answers at that point.
 * All tests share the static Game and Engine, so the assembly attribute turns off parallel runs,
 * which would load scenes under each other.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StoryTests
{
    // The puzzle's solution, step by step, with what the screen shows at the steps that give something.
    static readonly (string button, int times, string shows)[] Solution =
    {
        ("PushButtonColor1", 5, null),
        ("PushButtonColor2", 1, null),
        ("PushButtonColor3", 3, null),
        ("PushButtonColor4", 7, "研究員証を見つけた！"),
        ("PushButtonMemoText3", 1, null),
        ("PushButtonYakusyo", 1, "ポイ捨てが改善し始めた"),
        ("PushButtonGomi1", 1, null),
        ("PushButtonGomi2", 1, null),
        ("PushButtonGomi3", 1, null),
        ("PushButtonGomi4", 1, null),
        ("PushButtonGomi5", 1, null),
        ("PushButtonGomi6", 1, null),
        ("PushButtonGomi7", 1, "buttonGomi7 hidden"),
        ("PushButtonNum1", 1, null),
        ("PushButtonNum2", 2, null),
        ("PushButtonNum4", 3, "分析器を見つけた！"),
        ("PushButtonFactory", 1, "二酸化炭素がかなり出ているようだ"),
        ("PushButtonKokkai", 1, "国から助成金を受け取った！"),
        ("PushButtonFactory", 1, "注文番号の一部が濡れて"),
        ("PushButtonNumM1", 5, null),
        ("PushButtonNumM2", 8, null),
        ("PushButtonNumM3", 7, "注文・取り付けに成功した！"),
        ("PushButtonFish1_2", 1, "buttonFish1_2 hidden"),
        ("PushBuutonTanmatu", 1, "panelWalls at (-5000, 1000, 0)"),
        ("PushButtonNumM12", 3, null),
        ("PushButtonNumM22", 2, null),
        ("PushButtonNumM32", 5, null),
        ("PushButtonNumM42", 1, null),
        ("PushButtonNumM52", 1, "漁獲量の上限を算出した！"),
        ("PushButtonKokkai", 1, "漁獲量に上限が設けられた！"),
        ("PushButtonRunbee", 1, "scene clear")
    };

    /// <summary>
    /// Returns every line the presses produced, in order.
    /// </summary>
    static List<string> Press(string button, int times = 1)
    {
        List<string> screen = new List<string>();
        for (int i = 0; i < times; i++)
        {
            screen.AddRange(Game.Line(button));
        }
        return screen;
    }

    static void Shows(string part, List<string> screen)
    {
        // Passes if any line holds the part, so a message is checked by a fragment.
        Assert.Contains(screen, line => line.Contains(part));
    }

    static void Play(int steps)
    {
        Game.Start("GameScene");
        // Play(4) presses the four color dials to their code and stops before PushButtonMemoText3.
        foreach ((string button, int times, string shows) in Solution.Take(steps))
        {
            Press(button, times);
        }
    }

    [Fact]
    public void IntroVideoEndsInTitle()
    {
        // The video ends in intro's first frame, so both loads come in one Start, and title's
        // first frame changes nothing shown.
        Assert.Equal(new[] { "scene intro", "scene title" }, Game.Start("intro"));
    }

    [Fact]
    public void TitleStartsTheOpeningOrQuits()
    {
        Game.Start("title");
        Assert.Equal(new[] { "scene opening" }, Game.Line("PushStartButton"));
        Game.Start("title");
        // Quitting lists only "quit"; the title's objects stay as they were.
        Assert.Equal(new[] { "quit" }, Game.Line("PushEndingButton"));
        Assert.True(Game.Ended);
    }

    [Fact]
    public void OpeningPagesThroughRunbeesLinesToGameScene()
    {
        Game.Start("opening");
        Assert.Contains("buttonMessage1 hidden", Game.Line("PushButtonNext1"));
        // Closing the message changes nothing else.
        Assert.Equal(new[] { "buttonMessage hidden" }, Game.Line("PushButtonMessage"));
        Shows("けど今、少し困ったことに", Press("PushButtonNext1"));
        // Each page turn moves panelWalls 1000 further left; the counts are how many presses each
        // button gets before the next position is checked.
        Assert.Contains("panelWalls at (-1000, 0, 0)", Press("PushButtonNext1"));
        Assert.Contains("panelWalls at (-2000, 0, 0)", Press("PushButtonNext2", 2));
        Assert.Contains("panelWalls at (-3000, 0, 0)", Press("PushButtonNext3", 2));
        Assert.Contains("panelWalls at (-4000, 0, 0)", Press("PushButtonNext4"));
        Assert.Contains("panelWalls at (-5000, 0, 0)", Press("PushButtonNext5"));
        Assert.Contains("panelWalls at (-6000, 0, 0)", Press("PushButtonNext6", 2));
        Shows("たのんだよ！", Press("PushButtonNext7", 4));
        // One more press of the seventh page's button loads GameScene and reports nothing else.
        Assert.Equal(new[] { "scene GameScene" }, Game.Line("PushButtonNext7"));
    }

    [Fact]
    public void PuzzlePlaysThroughToClear()
    {
        Game.Start("GameScene");
        foreach ((string button, int times, string shows) in Solution)
        {
            List<string> screen = Press(button, times);
            // Steps with a null shows are only pressed, not checked.
            if (shows != null)
            {
                Shows(shows, screen);
            }
        }
    }

    [Theory]
    [InlineData("clear", "PushEndButton", "ending")]
    [InlineData("clear", "PushHideButton", "title2")]
    [InlineData("ending", "PushButtonNext1 PushButtonNext1 PushButtonNext2 PushButtonNext2 PushButtonNext3 PushButtonNext3 PushButtonNext4 PushButtonNext4 PushButtonNext4", "title")]
    [InlineData("title2", "PushStartButton", "shoot")]
    [InlineData("title2", "PushEndingButton", "clear")]
    [InlineData("gameover", "PushRestartButton", "shoot")]
    [InlineData("gameover", "PushEndingButton", "title2")]
    [InlineData("clear_2", "PushTitleButton", "title2")]
    public void MenuButtonsLoadTheirScenes(string scene, string buttons, string next)
    {
        Game.Start(scene);
        // Each word is a separate press; the ending scene's pages take nine presses to get back to
        // title.
        List<string> screen = buttons.Split(' ').SelectMany(Game.Line).ToList();
        // Exactly one scene must load, and it must be the expected one.
        Assert.Equal(new[] { "scene " + next }, screen.Where(line => line.StartsWith("scene ")));
    }

    [Fact]
    public void DialsWrapAndOnlyTheirCodeGivesTheItem()
    {
        Game.Start("GameScene");
        // Nine presses bring Color1's picture back to [0], so the dial has come round; Num1 comes
        // round in four, the memo dials in nine.
        Assert.Equal(new[] { "ButtonCord[0] sprite buttonColorPicture[0]" }, Press("PushButtonColor1", 9).TakeLast(1));
        Assert.Equal(new[] { "ButtonNumCord[0] sprite buttonNumPicture[0]" }, Press("PushButtonNum1", 4).TakeLast(1));
        Assert.Equal(new[] { "ButtonNumMem[0] sprite ButtonNumMemoPicture[0]" }, Press("PushButtonNumM1", 9).TakeLast(1));
        Assert.Equal(new[] { "ButtonNumMem2[4] sprite ButtonNumMemoPicture2[0]" }, Press("PushButtonNumM52", 9).TakeLast(1));
        // With every dial back where it started, these are the solution's counts except Color4 one
        // short and Num4 at 2 instead of 3.
        List<string> screen = Press("PushButtonColor1", 5).Concat(Press("PushButtonColor2"))
            .Concat(Press("PushButtonColor3", 3)).Concat(Press("PushButtonColor4", 6)).ToList();
        screen.AddRange(Press("PushButtonNum1").Concat(Press("PushButtonNum2", 2)).Concat(Press("PushButtonNum4", 2)));
        // A wrong code shows no message text.
        Assert.DoesNotContain(screen, line => line.StartsWith("buttonMessageText"));
        // The seventh Color4 press completes the color code.
        Shows("研究員証を見つけた！", Press("PushButtonColor4"));
    }

    [Theory]
    [InlineData(0, "PushButtonKokkai", "警備員が通してくれない")]
    [InlineData(0, "PushButtonYakusyo", "市役所だ。")]
    [InlineData(0, "PushButtonFactory", "煙突から黒い煙")]
    [InlineData(0, "PushBuutonTanmatu", "ルンベエとは別のコンピュータ")]
    [InlineData(0, "PushButtonRunbee", "研究員証は左の部屋")]
    [InlineData(4, "PushButtonKokkai", "研究員証があるので")]
    [InlineData(4, "PushButtonYakusyo", "どこかでヒントを探そう")]
    [InlineData(4, "PushButtonFactory", "いつか工場の煙を")]
    [InlineData(4, "PushButtonRunbee", "まずは、海のごみ")]
    [InlineData(6, "PushButtonRunbee", "海の中ものぞける")]
    [InlineData(13, "PushButtonFactory", "いつか工場の煙を")]
    [InlineData(13, "PushButtonRunbee", "分析器は２つ目の金庫")]
    [InlineData(17, "PushButtonRunbee", "補助金を出してくれる")]
    [InlineData(18, "PushButtonKokkai", "もう助成金は給付しただろう")]
    [InlineData(18, "PushButtonRunbee", "注文番号を使って")]
    [InlineData(22, "PushButtonFactory", "二酸化炭素はあまり出ていない")]
    [InlineData(22, "PushButtonRunbee", "漁獲量の上限を設ける")]
    [InlineData(29, "PushButtonRunbee", "漁獲量はこれで算出した")]
    public void BuildingsAndRunbeeAnswerForTheStepReached(int steps, string button, string answer)
    {
        // steps counts the Solution steps done first: 0 is a fresh puzzle, 4 the color code, 6
        // through PushButtonYakusyo, 13 through PushButtonGomi7, 17 through the first
        // PushButtonFactory, 18 through the first PushButtonKokkai, 22 through PushButtonNumM3, 29
        // through PushButtonNumM52.
        Play(steps);
        Shows(answer, Press(button));
    }

    [Fact]
    public void WallsWrapBothWaysAndCloseTheFrames()
    {
        Game.Start("GameScene");
        // From the first wall, Left wraps to the last at -5000 and hides frameImage6.
        List<string> screen = Game.Line("PushButtonLeft");
        Assert.Contains("panelWalls at (-5000, 0, 0)", screen);
        Assert.Contains("frameImage6 hidden", screen);
        // Right from the last wall wraps back to 0, and the next Right steps 1000 left.
        Assert.Contains("panelWalls at (0, 0, 0)", Game.Line("PushButtonRight"));
        Assert.Contains("panelWalls at (-1000, 0, 0)", Game.Line("PushButtonRight"));
    }

    [Fact]
    public void TrashComesBackUntilTheCityIsClean()
    {
        Game.Start("GameScene");
        Game.Line("PushButtonGomi1");
        // Picked-up trash comes back once the view moves on.
        Assert.Contains("buttonGomi1 shown", Game.Line("PushButtonRight"));
        Game.Line("PushButtonGomi2");
        Assert.Contains("buttonGomi2 shown", Game.Line("PushButtonLeft"));
        // Play restarts the scene and runs six steps, ending with PushButtonYakusyo; after that
        // picked-up trash stays gone.
        Play(6);
        Game.Line("PushButtonGomi1");
        Assert.DoesNotContain("buttonGomi1 shown", Game.Line("PushButtonRight"));
    }

    [Fact]
    public void MemoOpenedClosesTheOthers()
    {
        Game.Start("GameScene");
        // Opening memo 6 hides frameImage1.
        Assert.Contains("frameImage1 hidden", Game.Line("PushButtonMemo6"));
        List<string> screen = Game.Line("PushButtonMemo1");
        Assert.Contains("buttonMemoText1 shown", screen);
        // Opening another memo closes the open one.
        Assert.Contains("buttonMemoText6 hidden", screen);
        screen = Game.Line("PushButtonMemo2");
        Assert.Contains("buttonMemoText2 shown", screen);
        Assert.Contains("buttonMemoText1 hidden", screen);
        // Pressing the open memo's text closes it, and nothing else changes.
        Assert.Equal(new[] { "buttonMemoText2 hidden" }, Game.Line("PushButtonMemoText2"));
    }
}
