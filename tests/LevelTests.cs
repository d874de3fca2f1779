/*
 * Plays rounds of one level through the Game harness and checks saved progress (followers,
 * uploads, records, stars), the panels shown, the keyboard state and the log. The static helpers
 * Rows, Win and PlayLevel2 bring a fresh Game to a known point. Board checks find rows by their
 * sign and mark sprites and by logged hidden values, because the rows are shuffled. Time moves
 * only through Wait, so the drain and animations are checked at exact offsets.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>A level round: open, play, win, lose, rewind, restart, story, notification, pause, leave, card flips.</summary>
public class LevelTests
{
    [Fact]
    public void OpenSetsUpHeaderStarsKeyboardAndSwitchesPanelAfterASecond()
    {
        Game game = new Game();
        // The first-star flag is set in the save before the level opens, so the later star1 check
        // shows that stars on the level panel come from the save.
        game.Save.achiv[1].star1 = true;
        game.Tap("PlayBt");
        game.Tap("Chapter0");
        game.Tap("Level1");
        Assert.Equal("Header1", game.Sprite("Header"));
        Assert.Equal("1", game.Text("LevelText"));
        Assert.False(game.On("PanelLevel"));
        game.Wait(1);
        Assert.True(game.On("PanelLevel"));
        Assert.True(game.On("star1"));
        Assert.False(game.On("star2"));
        Assert.False(game.On("PanelChapter0"));
        // Level 1 starts with 300 likes, costs 50 per mistake and drains at speed 1.
        Assert.Equal(300, game.Keyboard.Likes);
        Assert.Equal(50, game.Keyboard.MistakePrice);
        Assert.Equal(1f, game.Keyboard.speed);
        Assert.Equal(1, game.Keyboard.globalLevelNumber);
        Assert.Equal("300", game.Text("Score"));
    }

    /// <summary>Level 1's rows, wherever the shuffle puts them: A + A = t1, A + B = t2, B x A = ?.</summary>
    [Fact]
    public void BoardNumbersAgreeWithTheHiddenAnswer()
    {
        Game game = new Game();
        game.OpenLevel(1);
        Dictionary<string, string[]> rows = Rows(game, 3);
        string[] doubled = rows["+="];
        // If the doubled row shows 8, a is 4; a mixed sum row showing 11 then gives b = 7 and an
        // expected answer of 28.
        int a = int.Parse(doubled[5]) / 2;
        string[] sum = rows["+=mixed"];
        Assert.Equal(doubled[0], sum[0]);
        int b = int.Parse(sum[5]) - a;
        string[] question = rows["x=?"];
        Assert.Equal(sum[2], question[0]);
        Assert.Equal(doubled[0], question[2]);
        Assert.Equal(a * b, game.Keyboard.answerValue);
    }

    /// <summary>Displayed rows by their signs: five cell sprites and the number in the last cell.</summary>
    static Dictionary<string, string[]> Rows(Game game, int count)
    {
        Dictionary<string, string[]> rows = new Dictionary<string, string[]>();
        for (int r = 1; r <= count; r++)
        {
            string[] row = new string[6];
            for (int c = 1; c <= 5; c++) row[c - 1] = game.Sprite("string" + r + "G" + c);
            row[5] = game.Text("string" + r + "T5");
            // A row reading A + A = gets the key +=, A + B = gets +=mixed, and a row with ? in its
            // fifth cell adds ?; a later row with the same key overwrites the earlier one.
            string key = row[1] + row[3] + (row[4] == "?" ? "?" : "") + (row[1] == "+" && row[0] != row[2] ? "mixed" : "");
            rows[key] = row;
        }
        return rows;
    }

    [Fact]
    public void WinningFirstTimeAddsFollowersUploadAndMarksLevelDone()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        // The drain takes 5 likes as soon as the round starts and 5 more each second, so 300 reads
        // 295 at once and 290 one second later.
        Assert.Equal(295, game.Keyboard.Likes);
        game.Wait(1);
        Assert.Equal(290, game.Keyboard.Likes);
        game.Answer(game.Keyboard.answerValue);
        game.Wait(1);
        Assert.Contains("CanvasMain: > Win", game.Changes());
        // Followers are a tenth of the likes left: 290 gives 29, which also becomes the level
        // record and the first upload.
        Assert.Equal(29, game.Save.Followers);
        Assert.Equal(1, game.Save.Uploads);
        Assert.True(game.Save.status[0].isDone);
        Assert.Equal(29, game.Save.FollowersLevelRecord[1]);
        game.Wait(10);
        Assert.Equal("29", game.Text("FollowersResult"));
        Assert.Equal("0", game.Text("LikesResult"));
        Assert.Equal("29", game.Text("Record"));
        Assert.Equal(1, game.Count("[ad] interstitial shown"));
    }

    [Fact]
    public void SkipEndsTheCountDownWithTheExactFollowers()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        game.Answer(game.Keyboard.answerValue);
        // Skip comes five seconds into the count-down and must still land on the exact 29.
        game.Wait(5);
        game.Tap("SkipBt");
        game.Wait(0.1);
        Assert.Equal("29", game.Text("FollowersResult"));
        Assert.Equal(1, game.Count("[ad] interstitial shown"));
    }

    [Fact]
    public void ReplayAddsOnlyTheGainOverTheRecord()
    {
        Game game = new Game();
        // Followers come out as likes / 10: 200 gives 20, then 250 adds only the 5 over the record
        // of 20, and 100 adds nothing.
        Win(game, 200);
        Assert.Equal(20, game.Save.Followers);
        Win(game, 250);
        Assert.Equal(25, game.Save.Followers);
        Assert.Equal(25, game.Save.FollowersLevelRecord[1]);
        Assert.Equal(1, game.Save.Uploads);
        Win(game, 100);
        Assert.Equal(25, game.Save.Followers);
    }

    /// <summary>Opens level 1 (again, through the level list), and answers right with that many likes left.</summary>
    static void Win(Game game, int likes)
    {
        // On a second call the level panel is still on, so the level is left and reopened through
        // the chapter list, waiting a second for each panel switch.
        if (game.On("PanelLevel"))
        {
            game.Tap("ExitLevelsBt");
            game.Wait(1);
            game.Tap("Chapter0");
            game.Tap("Level1");
            game.Wait(1);
        }
        else
        {
            game.OpenLevel(1);
        }
        game.StartRound();
        // Setting the likes after StartRound overrides the start tick, and the answer comes at
        // once, so the win scores exactly these likes.
        game.Keyboard.Likes = likes;
        game.Answer(game.Keyboard.answerValue);
        game.Wait(10);
    }

    /// <summary>The result screen shows the stars that are saved; 200 likes is half of 300 but under 70 percent.</summary>
    [Theory]
    [InlineData(false, 250, true, true)]
    [InlineData(true, 250, true, false)]
    [InlineData(false, 200, true, true)]
    [InlineData(false, 100, true, true)]
    public void StarsAreSavedForAWinNoMistakeAndHalfTheLikes(bool mistake, int likes, bool star1, bool star2)
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        // The mistake is paid before the likes are set, so a mistake round ends with the chosen
        // likes and loses only star2; star3 needs 150 likes, half of 300.
        if (mistake) game.Answer(game.Keyboard.answerValue + 1);
        game.Keyboard.Likes = likes;
        game.Answer(game.Keyboard.answerValue);
        game.Wait(10);
        Assert.Equal(star1, game.Save.achiv[1].star1);
        Assert.Equal(star2, game.Save.achiv[1].star2);
        Assert.Equal(likes >= 150, game.Save.achiv[1].star3);
        Assert.Equal(star1, game.On("star1"));
        Assert.Equal(star2, game.On("star2"));
        Assert.Equal(likes >= 150, game.On("star3"));
    }

    [Fact]
    public void WrongAnswerCostsMistakePriceButNeverBelowZero()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        game.Answer(game.Keyboard.answerValue + 1);
        game.Wait(0.1);
        // 295 after the start tick minus the price of 50 leaves 245; with only 30 likes left, the
        // price shown and taken is 30, stopping at 0.
        Assert.Equal("-50", game.Text("MistakePriceText"));
        Assert.Equal(245, game.Keyboard.Likes);
        Assert.Contains("MistakeHolder: > Mistake", game.Changes());
        game.Keyboard.Likes = 30;
        game.Answer(game.Keyboard.answerValue + 1);
        Assert.Equal("-30", game.Text("MistakePriceText"));
        Assert.Equal(0, game.Keyboard.Likes);
    }

    [Fact]
    public void EnterSubmitsOnTheSecondPressAndNeverAnEmptyAnswer()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        game.Tap("EnterBt");
        game.Tap("EnterBt");
        Assert.Equal("Enter", game.Sprite("EnterBt"));
        Assert.Equal(0, game.Count("CheckON"));
        // Five taps leave only four digits, so one of them adds none.
        foreach (string key in new[] { "Key1", "Key2", "Key3", "Key4", "Key5" }) game.Tap(key);
        Assert.Equal("1234", game.Text("AnswerText"));
        // The first Enter only arms the submit; BackSpace disarms it, so two more presses are
        // needed before 123 is checked, once.
        game.Tap("EnterBt");
        Assert.Equal("EnterConfirm", game.Sprite("EnterBt"));
        game.Tap("BackSpaceBt");
        Assert.Equal("123", game.Text("AnswerText"));
        Assert.Equal("Enter", game.Sprite("EnterBt"));
        game.Tap("EnterBt");
        Assert.Equal(0, game.Count("CheckON"));
        game.Tap("EnterBt");
        Assert.Equal(1, game.Count("CheckON"));
        Assert.Equal(123, game.Keyboard.answerParse);
    }

    [Fact]
    public void RunningOutOfLikesLosesAndRewindRetriesWithHalfTheLikesAndNoAd()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        // The 295 left after the start tick reach 0 after 59 more ticks, so sixty seconds lose the
        // round.
        game.Wait(60);
        Assert.Contains("CanvasMain: > Loser", game.Changes());
        game.Tap("RewindBt");
        Assert.Equal(150, game.Keyboard.Likes);
        Assert.Equal(0, game.Scene.Story.storyTimesTapped);
        Assert.Contains("CanvasMain: > Rewind", game.Changes());
        game.Wait(10);
        Assert.Equal(0, game.Count("[ad] interstitial shown"));
        // Only 35 to 45 of the 150 are gone after ten seconds, and a loss that was rewound shows
        // no ad.
        Assert.InRange(game.Keyboard.Likes, 105, 115);

        game.Wait(30);
        Assert.Contains("CanvasMain: > Loser", game.Changes());
        // The second loss, with no rewind taken, shows its ad within 9.8 s.
        game.Wait(9.8);
        Assert.Equal(1, game.Count("[ad] interstitial shown"));
    }

    [Fact]
    public void RestartClearsTheAnswerAndBuildsANewBoardHalfASecondLater()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.StartRound();
        game.Wait(2);
        game.Tap("Key7");
        // The answer clears at once, but the likes return to 300 and a second board is logged only
        // half a second later.
        game.Tap("ReStartBt");
        Assert.Equal("", game.Text("AnswerText"));
        Assert.True(game.Keyboard.Likes < 300);
        Assert.Contains("CanvasMain: > ReStart2", game.Changes());
        game.Wait(0.5);
        Assert.Equal(300, game.Keyboard.Likes);
        Assert.Equal(2, game.Count("answer value ="));
    }

    /// <summary>Level 2 unlocked with one follower video, opened, started, and its notification closed.</summary>
    static Game PlayLevel2()
    {
        Game game = new Game();
        game.WatchFollowerVideos(1);
        game.OpenLevel(2);
        game.StartRound();
        // Closing the notification restarts the drain, so the returned round stands at 595 of
        // level 2's 600 likes.
        game.Tap("Level2NoteOK");
        game.Wait(0.5);
        return game;
    }

    [Fact]
    public void LevelNotificationHoldsTheDrainUntilItsOk()
    {
        Game game = new Game();
        game.WatchFollowerVideos(1);
        game.OpenLevel(2);
        game.Tap("StartBt");
        Assert.True(game.On("LoadPanel"));
        game.Wait(3);
        Assert.True(game.On("Level2Note"));
        Assert.Contains("BackGround: > Video", game.Changes());
        game.Wait(2);
        // Two seconds after the notification appears the likes still hold at 600, since the drain
        // waits for OK.
        Assert.Equal(600, game.Keyboard.Likes);
        game.Tap("Level2NoteOK");
        game.Wait(0.5);
        Assert.False(game.On("Level2Note"));
        Assert.False(game.On("LoadPanel"));
        Assert.Equal(595, game.Keyboard.Likes);
    }

    [Fact]
    public void StoryFillsOverItsTimeCanBeSkippedAndIsSeenTwicePerRound()
    {
        Game game = PlayLevel2();
        game.Tap("StoryBt");
        Assert.Contains("StoryPanel: > Show", game.Changes());
        Assert.False(game.Interactable("StoryBt"));
        game.Wait(2.5);
        // Half the bar at 2.5 s and the panel off at 5 s make a five-second story; fillAmount is
        // compared to one decimal place.
        Assert.Equal(0.5, game.Scene.Story.Bar.fillAmount, 1);
        game.Wait(2.5);
        Assert.Contains("StoryPanel: > Off", game.Changes());
        Assert.Equal("StoryCircle", game.Sprite("StoryBt"));
        // The button stays off until two seconds after the story ends.
        game.Wait(1.9);
        Assert.False(game.Interactable("StoryBt"));
        game.Wait(0.1);
        Assert.True(game.Interactable("StoryBt"));

        game.Tap("StoryBt");
        game.Wait(1);
        // A second view skipped after one second still counts: the button turns CircleOff, and a
        // third tap shows nothing.
        game.Tap("SkipStoryBt");
        Assert.Contains("StoryPanel: > Off", game.Changes());
        Assert.Equal("CircleOff", game.Sprite("StoryBt"));
        game.Wait(2);
        game.Tap("StoryBt");
        Assert.DoesNotContain("StoryPanel: > Show", game.Changes());
        Assert.True(game.Interactable("StoryBt"));
        Assert.False(game.Scene.Story.isStoryOn);
    }

    [Fact]
    public void StoryCutOffByTheEndOfTheRoundCanBeSeenAfterARewind()
    {
        Game game = PlayLevel2();
        game.Tap("StoryBt");
        game.Keyboard.Likes = 10;
        game.Wait(2);
        Assert.Contains("CanvasMain: > Loser", game.Changes());
        game.Tap("RewindBt");
        // Rewind resets the story count, so the story cut off by the loss can be shown again.
        game.Tap("StoryBt");
        Assert.Contains("StoryPanel: > Show", game.Changes());
    }

    [Fact]
    public void PauseStopsTheDrainAndContinueResumesIt()
    {
        Game game = new Game();
        game.OpenLevel(1);
        Assert.Equal("Follower", game.Sprite("FollowerBt"));
        game.StartRound();
        Assert.Equal("Pause", game.Sprite("FollowerBt"));
        game.Tap("FollowerBt");
        Assert.True(game.On("PausePanel1P"));
        int likes = game.Keyboard.Likes;
        game.Wait(3);
        Assert.Equal(likes, game.Keyboard.Likes);
        game.Tap("ContinueBt");
        Assert.False(game.On("PausePanel1P"));
        game.Wait(2);
        // Three paused seconds take nothing; after Continue, ticks at 0, 1 and 2 s take 15 within
        // the two-second wait.
        Assert.Equal(likes - 15, game.Keyboard.Likes);
    }

    [Fact]
    public void LeavingShowsTheWonLevelAndTheNewFollowers()
    {
        Game game = new Game();
        Win(game, 200);
        game.Tap("ExitLevelsBt");
        game.Wait(1);
        Assert.False(game.On("PanelLevel"));
        Assert.True(game.On("PanelSelectChapter"));
        Assert.Equal("LevelDone", game.Sprite("Level1"));
        Assert.Equal("Follower", game.Sprite("FollowerBt"));
        Assert.False(game.Keyboard.isLevelOn);

        game.Tap("Chapter0");
        game.Tap("Level1");
        game.Wait(1);
        game.Tap("ExitMenuBt");
        game.Wait(1);
        Assert.True(game.On("PanelInt"));
        Assert.False(game.On("PanelSelectChapter"));
        Assert.False(game.On("PanelChapter0"));
        // The 200-like win earlier added 20 followers, which the main panel shows after
        // ExitMenuBt.
        Assert.Equal("20", game.Text("FollowersAccount"));
    }

    [Fact]
    public void SlideMovesTheLikesPanelUpAndDown()
    {
        Game game = new Game();
        game.OpenLevel(1);
        game.Changes();
        game.Tap("SlideBt");
        game.Tap("SlideBt");
        List<string> changes = game.Changes();
        // The range check passes only if SlideUp comes before SlideDown; a missing SlideUp gives
        // -1 and fails.
        Assert.InRange(changes.IndexOf("LikesPanel: > SlideUp"), 0, changes.IndexOf("LikesPanel: > SlideDown") - 1);
    }

    [Fact]
    public void FlipCardSwapsItsPictureAtMidTurnAndIsOffForHalfASecond()
    {
        Game game = PlayLevel2();
        string card = null;
        for (int r = 1; r <= 4; r++)
        {
            // The flip card is cell G2 of whichever row has its Gs2 object on.
            if (game.On("string" + r + "Gs2")) card = "string" + r + "G2";
        }
        Assert.Equal("?", game.Sprite(card));
        game.Tap(card);
        // The card stays off for half a second, its picture changing from ? to x at 0.2 s,
        // mid-turn.
        Assert.False(game.Interactable(card));
        game.Wait(0.2);
        Assert.Equal("x", game.Sprite(card));
        game.Wait(0.3);
        Assert.True(game.Interactable(card));
        game.Tap(card);
        game.Wait(0.2);
        Assert.Equal("?", game.Sprite(card));
    }

    /// <summary>Level 2's rows, wherever the shuffle puts them, with the hidden values A, B and C = A + B that it logs.</summary>
    [Fact]
    public void ShuffledRowsKeepTheirMarksTextsAndPictures()
    {
        Game game = PlayLevel2();
        // The hidden values come from the log in order: a, b and c = a + b.
        MatchCollection values = Regex.Matches(game.Log.ToString(), @"Logical object (\d) = (-?\d+)");
        int a = int.Parse(values[0].Groups[2].Value), b = int.Parse(values[1].Groups[2].Value), c = int.Parse(values[2].Groups[2].Value);
        Assert.Equal(a + b, c);
        string pictureA = null, pictureB = null;
        for (int r = 1; r <= 4; r++)
        {
            string text = game.Text("string" + r + "T5");
            if (game.Sprite("String" + r + "MG1") == "MarkX2")
            {
                Assert.Equal(2 * a + b, int.Parse(text));
                pictureA = game.Sprite("string" + r + "G1");
                pictureB = game.Sprite("string" + r + "G3");
            }
        }
        // For a = 3 and b = 4, c is 7: the rows show 2a + b = 10, b² − a = 13 with swapped
        // pictures, and c · a = 21, and the answer is b + c = 11.
        for (int r = 1; r <= 4; r++)
        {
            string text = game.Text("string" + r + "T5");
            if (game.Sprite("String" + r + "SqrG1") == "MarkSqr")
            {
                Assert.Equal(b * b - a, int.Parse(text));
                Assert.Equal(pictureB, game.Sprite("string" + r + "G1"));
                Assert.Equal(pictureA, game.Sprite("string" + r + "G3"));
            }
            if (game.On("string" + r + "Gs2")) Assert.Equal(c * a, int.Parse(text));
            if (game.Sprite("string" + r + "G5") == "?") Assert.Equal(pictureB, game.Sprite("string" + r + "G1"));
        }
        Assert.Equal(b + c, game.Keyboard.answerValue);
    }

    [Fact]
    public void LogicalObjectsAndTextsComputeOperandsMarksAndActing()
    {
        Game game = new Game();
        LevelGenerate level = game.Scene.Level1;
        level.logical_objects = new[]
        {
            new LevelGenerate.LogicalObjects { isRandom = true, Min = 4, Max = 5 },
            new LevelGenerate.LogicalObjects { isRandom = true, isObject1 = true, Min = 0, Max = 3 },
            new LevelGenerate.LogicalObjects { acting = "", isObject21 = true, Num1 = 0, Num2 = 3 },
            new LevelGenerate.LogicalObjects { acting = "-", isObject21 = true, Num1 = 2, isObject22 = true, Num2 = 1 },
        };
        level.logical_text = new[]
        {
            new LevelGenerate.LogicalText { acting = "+", isObject1 = true, isX2 = true, Num1 = 0, isObject2 = true, isX32 = true, Num2 = 1 },
            new LevelGenerate.LogicalText { acting = "-", isObject1 = true, isX3 = true, Num1 = 0, isSqr2 = true, Num2 = 2 },
            new LevelGenerate.LogicalText { acting = "*", isObject1 = true, isSqr = true, Num1 = 3, isObject2 = true, Num2 = 0 },
            new LevelGenerate.LogicalText { acting = "", isObject1 = true, Num1 = 2, Num2 = 9 },
        };
        game.OpenLevel(1);
        Assert.Contains("Logical object 2 = 4", game.Log.ToString());
        Assert.Contains("Logical object 3 = 12", game.Log.ToString());
        // The fourth object's 8 matches object 3 minus object 2, 12 − 4, reading Num1 = 2 and Num2
        // = 1 as zero-based indexes.
        Assert.Contains("Logical object 4 = 8", game.Log.ToString());
        List<string> shown = new List<string>();
        for (int r = 1; r <= 3; r++) shown.Add(game.Text("string" + r + "T5"));
        // With objects 1 and 2 both at 4, the expected 20 matches 2·4 + 3·4 and 8 matches 3·4 −
        // 2², and the answer 12 matches object 3.
        Assert.Contains("20", shown);
        Assert.Contains("8", shown);
        Assert.Equal(12, game.Keyboard.answerValue);
    }
}
