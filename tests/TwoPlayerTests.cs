/*
 * Plays the two-player split-screen quiz through its door and mode buttons, answering as either
 * player by reading which button holds the correct answer. Start, Right, Wrong and AssertWinner
 * build the race, time and sudden-death scenarios. Pause, restart and back are checked against
 * clocks, texts and stored followers. Some tests call the puzzle generators directly and read
 * private fields of Game2PControl by reflection to recompute each answer from its template.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The split-screen quiz: race, time and sudden death, options, pause, restart and back.</summary>
public class TwoPlayerTests
{
    /// <summary>Through the split-screen door to a mode, its options, start, and the second before the puzzles.</summary>
    static Game Start(string mode, params string[] options)
    {
        Game game = new Game();
        game.Tap("SplitScreenBt");
        game.Tap(mode);
        foreach (string option in options) game.Tap(option);
        game.Tap("StartBt2P");
        // Time mode waits 1.5 s and the other modes 1 s before any puzzle is answered.
        game.Wait(mode == "TimeBt" ? 1.5 : 1);
        return game;
    }

    static void Right(Game game, int player)
    {
        // answerIndex1 and answerIndex2 are zero-based, while the buttons are numbered 1 to 4,
        // hence the + 1.
        int slot = player == 1 ? game.Scene.Control2P.answerIndex1 : game.Scene.Control2P.answerIndex2;
        game.Tap("AnswerBt" + player + "p" + (slot + 1));
    }

    static void Wrong(Game game, int player)
    {
        int slot = player == 1 ? game.Scene.Control2P.answerIndex1 : game.Scene.Control2P.answerIndex2;
        // (slot + 1) % 4 + 1 is always a button other than the right one: slot 0 gives button 2,
        // and slot 3 gives (4 % 4) + 1 = 1.
        game.Tap("AnswerBt" + player + "p" + ((slot + 1) % 4 + 1));
    }

    static void AssertWinner(Game game, int player, int followers)
    {
        // The winner's coin shows Win1 and the loser's Win2, and the match reward has been added
        // to the followers.
        Assert.Equal(player == 1 ? "Win1" : "Win2", game.Sprite("WinCoin1p"));
        Assert.Equal(player == 1 ? "Win2" : "Win1", game.Sprite("WinCoin2p"));
        Assert.Equal(followers, game.Save.Followers);
        Assert.Contains("Panel2PPromo: > Win", game.Changes());
    }

    [Fact]
    public void RaceIsWonByTheFirstToTheTargetAndShowsAnAd()
    {
        Game game = Start("RaceBt");
        Assert.Equal("0/5", game.Text("Player1ScoreTxt"));
        for (int i = 1; i <= 4; i++)
        {
            Right(game, 2);
            Assert.Equal(i + "/5", game.Text("Player2ScoreTxt"));
        }
        Right(game, 1);
        Assert.Equal("1/5", game.Text("Player1ScoreTxt"));
        Right(game, 2);
        // Player 2's fifth right answer ends the race at the default target of 5, pays 5 followers
        // from zero and clears the answer texts.
        AssertWinner(game, 2, 5);
        Assert.Equal("", game.Text("AnswerBt1p1Text"));
        // One interstitial ad is expected once 5.3 s have passed after the win.
        game.Wait(5.3);
        Assert.Equal(1, game.Count("[ad] interstitial shown"));
    }

    [Fact]
    public void ThreeWrongAnswersLoseTheRace()
    {
        Game game = Start("RaceBt");
        Wrong(game, 1);
        Wrong(game, 1);
        // Each wrong answer turns the next mistake mark red; after two mistakes the third mark is
        // still grey and nothing has been paid.
        Assert.Equal("MistakeRed", game.Sprite("Error1p2"));
        Assert.Equal("MistakeGrey", game.Sprite("Error1p3"));
        Assert.Equal(0, game.Save.Followers);
        Wrong(game, 1);
        Assert.Equal("MistakeRed", game.Sprite("Error1p3"));
        // The third mistake ends the race for player 1, and player 2 wins with the same 5-follower
        // reward as a race won on points.
        AssertWinner(game, 2, 5);
    }

    [Fact]
    public void TimeModeCountsRightAndWrongUntilTheClockEnds()
    {
        Game game = Start("TimeBt");
        // The default clock shows 1:0, that is minutes and then seconds without padding.
        Assert.Equal("1:0", game.Text("Player1ScoreTxt"));
        Assert.True(game.On("TimeMaskP1"));
        Right(game, 1);
        Assert.Equal("1", game.Text("TimeScoreP1"));
        Wrong(game, 1);
        Wrong(game, 1);
        // One right answer followed by two wrong ones leaves 0 on the counter, not -1.
        Assert.Equal("0", game.Text("TimeScoreP1"));
        Right(game, 2);
        game.Wait(3);
        // Three seconds off the one-minute clock reads 0:57, and the remaining 57 s end the match
        // with player 2 ahead 1 to 0.
        Assert.Equal("0:57", game.Text("Player2ScoreTxt"));
        game.Wait(57);
        AssertWinner(game, 2, 5);
    }

    /// <summary>
    /// A tie at 0 shows the winner's coin on both sides, and either way the time match pays 5
    /// followers.
    /// </summary>
    [Theory]
    [InlineData(1, "Win1", "Win2")]
    [InlineData(0, "Win1", "Win1")]
    public void TimeModeHigherScoreWinsAndATieGivesBothTheWinnersCoin(int player1Right, string coin1, string coin2)
    {
        Game game = Start("TimeBt");
        for (int i = 0; i < player1Right; i++) Right(game, 1);
        game.Wait(60);
        Assert.Equal(coin1, game.Sprite("WinCoin1p"));
        Assert.Equal(coin2, game.Sprite("WinCoin2p"));
        Assert.Equal(5, game.Save.Followers);
    }

    [Fact]
    public void SuddenDeathWrongFirstAnswerLosesAtOnce()
    {
        Game game = Start("KillBt");
        Wrong(game, 1);
        // A sudden-death loss pays the opponent only 2 followers.
        AssertWinner(game, 2, 2);
    }

    [Fact]
    public void SuddenDeathRightAnswerGivesTheOtherFiveSeconds()
    {
        Game game = Start("KillBt");
        Right(game, 1);
        // A right answer opens a five-second window for the other player, counted down on their
        // score text: 5, then 1 after four seconds.
        Assert.Equal("5", game.Text("Player2ScoreTxt"));
        game.Wait(4);
        Assert.Equal("1", game.Text("Player2ScoreTxt"));
        Assert.Equal(0, game.Save.Followers);
        game.Wait(1);
        // When the window runs out unanswered, player 1 wins.
        AssertWinner(game, 1, 2);
    }

    [Fact]
    public void SuddenDeathAnswerInTheWindowDecidesTheRound()
    {
        Game game = Start("KillBt");
        Right(game, 2);
        // Both players right within the window decides nothing. After a second no reward has been
        // paid, player 2's buttons take taps again, and player 1's text is cleared for the next
        // round.
        Right(game, 1);
        game.Wait(1);
        Assert.Equal(0, game.Save.Followers);
        Assert.True(game.Interactable("AnswerBt2p1"));
        Assert.Equal("", game.Text("Player1ScoreTxt"));

        Right(game, 1);
        // In the next round, player 2's wrong answer inside player 1's window loses it.
        Wrong(game, 2);
        game.Wait(1);
        AssertWinner(game, 1, 2);
    }

    [Fact]
    public void ChosenOptionTurnsDarkAndSetsTheMatch()
    {
        Game game = Start("TimeBt", "Time2mBt");
        Assert.Equal("Bt2mDark", game.Sprite("Time2mBt"));
        Assert.Equal("Bt60s", game.Sprite("Time60sBt"));
        Assert.Equal("Bt5m", game.Sprite("Time5mBt"));
        Assert.Equal("2:0", game.Text("Player1ScoreTxt"));

        // Only the last option tapped counts: Gen15 then Gen10 leaves Gen10 dark and sets a target
        // of 10.
        game = Start("RaceBt", "Gen15Bt", "Gen10Bt");
        Assert.Equal("Bt5", game.Sprite("Gen5Bt"));
        Assert.Equal("Bt10Dark", game.Sprite("Gen10Bt"));
        Assert.Equal("Bt15", game.Sprite("Gen15Bt"));
        Assert.Equal("0/10", game.Text("Player1ScoreTxt"));
    }

    [Fact]
    public void HardModeDrawsFromTheLargerTemplates()
    {
        Game game = new Game();
        game.Tap("SplitScreenBt");
        game.Tap("RaceBt");
        Assert.False(game.Scene.Control2P.GameHard);
        // Light mode must give no squared question in 60 puzzles, while hard mode must give at
        // least one in the same number.
        Assert.Equal(0, SquaredQuestions(game, 60));
        // Each tap on TriggerHolder toggles GameHard and plays ToHard or ToLight to match.
        game.Tap("TriggerHolder");
        Assert.True(game.Scene.Control2P.GameHard);
        Assert.Contains("TriggerHolder: > ToHard", game.Changes());
        Assert.NotEqual(0, SquaredQuestions(game, 60));
        game.Tap("TriggerHolder");
        Assert.False(game.Scene.Control2P.GameHard);
        Assert.Contains("TriggerHolder: > ToLight", game.Changes());
    }

    /// <summary>How many of that many puzzles ask about a squared picture (templates 34 to 37).</summary>
    static int SquaredQuestions(Game game, int puzzles)
    {
        int squared = 0;
        for (int i = 0; i < puzzles; i++)
        {
            game.Scene.Control2P.GenerateSentence();
            // A puzzle counts as squared when either Sqr3_1 or Sqr3_3 shows the sqr sprite.
            if (game.Sprite("Sqr3_1") == "sqr" || game.Sprite("Sqr3_3") == "sqr") squared++;
        }
        return squared;
    }

    [Fact]
    public void PauseStopsTheClockAndTheCountdownUntilContinue()
    {
        Game game = Start("TimeBt");
        game.Wait(2);
        game.Tap("PauseBt2P");
        Assert.True(game.On("PausePanel2P"));
        // The clock text is captured two seconds in. Five seconds of pause leave it unchanged, and
        // one second after continuing it has moved on.
        string clock = game.Text("Player1ScoreTxt");
        game.Wait(5);
        Assert.Equal(clock, game.Text("Player1ScoreTxt"));
        game.Tap("ContBt2P");
        Assert.False(game.On("PausePanel2P"));
        game.Wait(1);
        Assert.NotEqual(clock, game.Text("Player1ScoreTxt"));

        game = Start("KillBt");
        Right(game, 1);
        game.Wait(2);
        game.Tap("PauseBt2P");
        game.Wait(5);
        // The sudden-death window freezes the same way: it reads 5 - 2 = 3 before and during the
        // pause, and 2 one second after continuing, still with no winner.
        Assert.Equal("3", game.Text("Player2ScoreTxt"));
        game.Tap("ContBt2P");
        game.Wait(1);
        Assert.Equal("2", game.Text("Player2ScoreTxt"));
        Assert.Equal(0, game.Save.Followers);
    }

    [Fact]
    public void RestartClearsTheMatchAndBackShowsTheStoredFollowers()
    {
        Game game = Start("RaceBt");
        Right(game, 1);
        Wrong(game, 2);
        game.Tap("ReStart2PBt");
        // Restart needs 0.8 s to clear scores and mistake marks and return the promo panel to
        // 2PNormal; a new start then shows 0/5 again.
        game.Wait(0.8);
        Assert.Equal("", game.Text("Player1ScoreTxt"));
        Assert.Equal("MistakeGrey", game.Sprite("Error2p1"));
        Assert.Contains("Panel2PPromo: > 2PNormal", game.Changes());
        game.Tap("StartBt2P");
        game.Wait(1);
        Assert.Equal("0/5", game.Text("Player1ScoreTxt"));

        // Followers are changed in the save directly, and the account text after Back must show
        // that stored count, 7.
        game.Save.Followers = 7;
        game.Tap("Back2PBt");
        game.Wait(0.5);
        Assert.False(game.On("Panel2P"));
        Assert.True(game.On("PanelInt"));
        Assert.Equal("7", game.Text("FollowersAccount"));
        Assert.Equal("", game.Text("AnswerBt2p1Text"));
    }

    /// <summary>The question row's answer by template, as the puzzle shows it: pictures 1 and 2 hold the values.</summary>
    static int Expected(int template, int one, int two, int multiplier)
    {
        // Example: template 27 with one = 3, two = 4 and multiplier 2 gives 3 × 2 + 4 = 10, and
        // template 29 with one = 7, two = 2 gives 5. Every template outside 25 to 36 falls to the
        // default, two squared plus one.
        switch (template)
        {
            case 25: return one + two;
            case 26: return one * two;
            case 27: return one * multiplier + two;
            case 28: return two * multiplier + one;
            case 29: return System.Math.Abs(two - one);
            case 30: case 31: return one;
            case 32: case 33: return two;
            case 34: case 36: return one * one + two;
            default: return two * two + one;
        }
    }

    [Fact]
    public void GeneratedAnswerStandsInTheReportedSlotAndFitsTheTemplate()
    {
        Game game = new Game();
        Game2PControl control = game.Scene.Control2P;
        // Hard mode is set directly so that the squared templates are drawn too.
        control.GameHard = true;
        for (int i = 0; i < 40; i++)
        {
            control.GenerateSentence();
            // The template index and both picture values are private, so they are read by
            // reflection; the multiplier comes from the template's setObj entry.
            int template = Private(control, "stringIndex3");
            int expected = Expected(template, Private(control, "objectNumber1"), Private(control, "objectNumber2"), control.setObj[template].multiplyer1);
            List<string> shown = new List<string>();
            for (int slot = 1; slot <= 4; slot++) shown.Add(game.Text("AnswerBt2p" + slot + "Text"));
            // answerIndex2 indexes shown from zero, so index 0 is AnswerBt2p1; the correct value
            // must also appear in no other slot.
            Assert.Equal(expected.ToString(), shown[control.answerIndex2]);
            Assert.Single(shown.FindAll(s => s == expected.ToString()));
        }
    }

    /// <summary>A chapter with more pictures than the next one: each round draws both pictures anew from its own chapter.</summary>
    [Fact]
    public void PicturesAreDrawnFromEachRoundsChapterWhateverItsSize()
    {
        Game game = new Game();
        Game2PControl control = game.Scene.Control2P;
        // Chapter 0 gets its own pictures plus chapter 1's, so it holds more pictures than chapter
        // 1.
        List<Sprite> six = new List<Sprite>(control.sprites[0].images);
        six.AddRange(control.sprites[1].images);
        control.sprites[0].images = six.ToArray();
        for (int i = 0; i < 100; i++)
        {
            control.GenerateSentence();
            control.GenerateSentence1P();
            control.GenerateSentence2P();
            // All three generators run every round, and the two pictures must differ in both the
            // shared set and the second-player set.
            Assert.NotEqual(control.gameSprites[1], control.gameSprites[2]);
            Assert.NotEqual(control.gameSprites2P[1], control.gameSprites2P[2]);
        }
    }

    static int Private(Game2PControl control, string field)
    {
        // GetField returns null for a missing name, which makes GetValue throw, and the cast fails
        // unless the field is an int.
        return (int)typeof(Game2PControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
    }
}
