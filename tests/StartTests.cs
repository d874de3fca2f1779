/*
 * Drives a fresh Game through its start screen and checks what reaches the save file, the menu and
 * the lock panels. Each test builds a new Game, then taps, types or waits through it. It then
 * reads texts, sprites, active flags and the Save object. Restart checks what a later start reads
 * back. Progress stays in memory until Pause, so tests that expect data to survive a restart call
 * Pause first.
 */
using System.IO;
using Xunit;

/// <summary>Start and save, name, language, menu, chapters and level locks, follower video.</summary>
public class StartTests
{
    [Fact]
    public void FirstStartWritesSaveThatLaterStartsRead()
    {
        Game game = new Game();
        Assert.True(game.Scene.Notifications.isFirstTime);
        // The very first start already writes Save.json in the game folder, with 60 entries in
        // each of the status and achiv arrays.
        string saved = File.ReadAllText(Path.Combine(game.Folder, "Save.json"));
        Assert.Equal(60, JsonLength(saved, "status"));
        Assert.Equal(60, JsonLength(saved, "achiv"));

        game.Type("Alice");
        game.Tap("LangRuBt");
        game.WatchFollowerVideos(1);
        // Pause is what writes the name, language and followers; without it the restarted game
        // would read the defaults, as the next test shows.
        game.Pause();

        Game later = game.Restart();
        Assert.False(later.Scene.Notifications.isFirstTime);
        Assert.Equal("Alice", later.Text("LogoName"));
        Assert.Equal("Alice", later.Text("LikesPanelName"));
        Assert.True(later.On("RuM"));
        Assert.False(later.On("EngM"));
        Assert.Equal("Ru1", later.Sprite("MenuImage1"));
        // One follower video from zero gives 20, which is also enough to open Level2, whose lock
        // asks for 10.
        Assert.Equal("20", later.Text("FollowersAccount"));
        Assert.Equal("LevelUnclock", later.Sprite("Level2"));
    }

    static int JsonLength(string json, string field)
    {
        // Throws if the field is missing or is not an array, so the test fails rather than getting
        // a count.
        return System.Text.Json.JsonDocument.Parse(json).RootElement.GetProperty(field).GetArrayLength();
    }

    [Fact]
    public void ProgressReachesTheSaveOnlyWhenTheAppPauses()
    {
        Game game = new Game();
        game.WatchFollowerVideos(1);
        Game unsaved = game.Restart();
        // The video's 20 followers were never paused into the save, so the restarted game holds 0
        // and the default language code 4 with the English menu.
        Assert.Equal(0, unsaved.Save.Followers);
        Assert.Equal(4, unsaved.Save.Language);
        Assert.True(unsaved.On("EngM"));
        unsaved.WatchFollowerVideos(2);
        unsaved.Pause();
        // Two more videos give 2 × 20 = 40, and this time Pause stores them.
        Assert.Equal(40, unsaved.Restart().Save.Followers);
    }

    [Fact]
    public void NameShowsOnLogoAndLikesPanelAndEmptyNameStoresDefault()
    {
        Game game = new Game();
        game.Type("Alice");
        Assert.Equal("Alice", game.Text("LogoName"));
        Assert.Equal("Alice", game.Text("LikesPanelName"));
        Assert.Equal("Alice", game.Save.PlayerName);

        // An empty name stores the default in the save but leaves the shown name as it was.
        game.Type("");
        Assert.Equal("insta_player", game.Save.PlayerName);
        Assert.Equal("Alice", game.Text("LogoName"));
    }

    [Theory]
    [InlineData("LangChBt", 0, "ChM", "Ch", "ChI", "解决难题的速度比你的对手")]
    [InlineData("LangJpBt", 1, "JapM", "Jap", "JapI", "パズルを解決よりも早く相手")]
    [InlineData("LangFrBt", 2, "FrM", "Fr", "FrI", "Résoudre plus rapidement les tâches de l'adversaire")]
    [InlineData("LangRuBt", 3, "RuM", "Ru", "RuI", "Реши задачи быстрее оппонента")]
    [InlineData("LangEngBt", 4, "EngM", "Eng", "EngI", "Solve puzzles faster than your opponent")]
    public void LanguageButtonSwitchesMenuHintsIconAndSavedCode(string button, int code, string menu, string images, string icon, string race)
    {
        Game game = new Game();
        // A different language is chosen first so that the captured hint belongs to another
        // language; French uses Russian as that baseline, because French would otherwise be its
        // own.
        game.Tap(button == "LangFrBt" ? "LangRuBt" : "LangFrBt");
        string hint = game.Text("NotEnter");
        game.Tap(button);
        Assert.Equal(code, game.Save.Language);
        // Exactly one of the five menu objects is active after the switch.
        foreach (string each in new[] { "ChM", "JapM", "FrM", "RuM", "EngM" }) Assert.Equal(each == menu, game.On(each));
        Assert.Equal(images + "1", game.Sprite("MenuImage1"));
        Assert.Equal(images + "20", game.Sprite("MenuImage20"));
        Assert.Equal(icon, game.Sprite("LangIcon"));
        Assert.NotEqual(hint, game.Text("NotEnter"));
        Assert.Equal(race, game.Scene.Game2P.ReferenceRace);
    }

    [Fact]
    public void LanguageInfoButtonShowsTheFirstHintUntilItsOk()
    {
        Game game = new Game();
        game.Tap("LangInfoBt");
        Assert.True(game.On("StopPanel"));
        Assert.True(game.On("FirstStart1"));
        game.Tap("FirstOK1");
        game.Wait(0.5);
        Assert.False(game.On("FirstStart1"));
        Assert.False(game.On("StopPanel"));
    }

    [Fact]
    public void IntroOnFirstStartShowsThreePanelsOneAfterAnother()
    {
        Game game = new Game();
        game.Tap("IntroStartBt");
        Assert.True(game.On("StopPanel"));
        Assert.False(game.On("FirstStart1"));
        // Right after the tap the stop panel covers the screen, while the first hint and the logo
        // animation are still held back.
        Assert.False(game.Scene.PanelLogo.GetComponent<UnityEngine.Animator>().enabled);
        // The first hint appears after one second, and the logo animator starts 0.2 s later.
        game.Wait(1);
        Assert.True(game.On("FirstStart1"));
        game.Wait(0.2);
        Assert.True(game.Scene.PanelLogo.GetComponent<UnityEngine.Animator>().enabled);
        for (int panel = 1; panel <= 3; panel++)
        {
            Assert.True(game.On("FirstStart" + panel));
            game.Tap("FirstOK" + panel);
            game.Wait(0.5);
            Assert.False(game.On("FirstStart" + panel));
        }
        Assert.False(game.On("StopPanel"));
        Assert.Equal(0, game.Scene.Notifications.NotNum);

        // A restarted game shows no intro panel, even two seconds after the tap.
        Game later = game.Restart();
        later.Tap("IntroStartBt");
        later.Wait(2);
        Assert.False(later.On("StopPanel"));
        Assert.False(later.On("FirstStart1"));
    }

    [Theory]
    [InlineData("TapToStartBt", "CanvasMain: > BlurOFF")]
    [InlineData("FollowerBt", "PanelLogo: > Account")]
    [InlineData("AccountCrossBt", "PanelLogo: > AccountOut")]
    [InlineData("SettingsBt", "PanelLogo: > Settings")]
    [InlineData("SettingsCrossBt", "PanelLogo: > SettingsOut")]
    [InlineData("SplitScreenBt", "CanvasMain: > RedDoors")]
    [InlineData("RedBackBt", "CanvasMain: > RedDoors2")]
    [InlineData("CompanyBt", "CanvasMain: > GreenDoors")]
    [InlineData("GreenBackBt", "CanvasMain: > GreenDoors2")]
    [InlineData("DownOutBt", "CanvasMain: > Out")]
    [InlineData("PlayBt", "PanelSelectChapter: on")]
    [InlineData("SpecialBt", "PanelSelectChapterSpecial: on")]
    public void MenuButtonPlaysItsPanelAnimation(string button, string change)
    {
        Game game = new Game();
        // The first call's result is dropped, so only the changes that follow the tap are
        // asserted.
        game.Changes();
        game.Tap(button);
        Assert.Contains(change, game.Changes());
    }

    [Fact]
    public void LockedChapterIsCoveredAndItsLockShowsTheShortfall()
    {
        Game game = new Game();
        game.Tap("PlayBt");
        Assert.False(game.On("ChapterLock0"));
        // Chapter1 cannot be tapped while its lock covers it; tapping the lock shows 250 followers
        // still missing from zero.
        Assert.Equal("Chapter1 is covered by ChapterLock1", game.Refused("Chapter1"));
        game.Tap("ChapterLock1");
        Assert.Equal("250", game.Text("LvInfoText"));
        Assert.Contains("LvInfoHolder: > Show", game.Changes());

        // Twelve videos at 20 each reach 240, where the reward rises, so the thirteenth adds 150:
        // 240 + 150 = 390.
        game.WatchFollowerVideos(13);
        Assert.Equal(390, game.Save.Followers);
        Assert.False(game.On("ChapterLock1"));
        game.Tap("Chapter1");
        Assert.True(game.On("PanelChapter1"));
        game.Tap("ChapterLock2");
        // Chapter 2 shows 15000 - 390 = 14610 missing, written as 14,6K.
        Assert.Equal("14,6K", game.Text("LvInfoText"));
    }

    /// <summary>
    /// The rows imply a chapter 2 threshold of 15000. A shortfall of 14990 leaves 10 and 5001
    /// leaves 9999, both shown as plain digits. 12050 becomes 12K and 12345 becomes 12,3K: hundreds
    /// are kept after a comma and the rest is dropped.
    /// </summary>
    [Theory]
    [InlineData(14990, "10")]
    [InlineData(5001, "9999")]
    [InlineData(2950, "12K")]
    [InlineData(2655, "12,3K")]
    public void ShortfallOfFiveDigitsOrMoreIsShownInThousands(int followers, string shown)
    {
        Game game = new Game();
        game.Save.Followers = followers;
        // Followers are set directly rather than through a video, so UnLock is called to refresh
        // the locks from the new count.
        game.Scene.Saves.UnLock();
        game.Tap("PlayBt");
        game.Tap("ChapterLock2");
        Assert.Equal(shown, game.Text("LvInfoText"));
    }

    [Fact]
    public void LockedLevelShowsItsShortfallAndStaysClosed()
    {
        Game game = new Game();
        game.Tap("PlayBt");
        game.Tap("Chapter0");
        Assert.Equal("LevelUnclock", game.Sprite("Level1"));
        Assert.Equal("LevelLocked", game.Sprite("Level2"));
        game.Tap("Level2");
        Assert.Equal("10", game.Text("LvInfoText"));
        // Even after waiting, the level panel stays closed and no level number is chosen.
        game.Wait(1.5);
        Assert.False(game.On("PanelLevel"));
        Assert.Equal(0, game.Keyboard.globalLevelNumber);
    }

    [Fact]
    public void FollowerVideoAddsFollowersAndRefreshesCountersAndLocks()
    {
        Game game = new Game();
        game.Tap("FollowerVideoBt");
        Assert.Equal(20, game.Save.Followers);
        Assert.Equal("20", game.Text("FollowersAccount"));
        Assert.Equal("LevelUnclock", game.Sprite("Level2"));
    }

    /// <summary>
    /// Each pair of rows sits on either side of a step. Below 240 a video adds 20, from 240 it adds
    /// 150, from 2600 it adds 1000, and from 15000 it adds 6000.
    /// </summary>
    [Theory]
    [InlineData(239, 259)]
    [InlineData(240, 390)]
    [InlineData(2599, 2749)]
    [InlineData(2600, 3600)]
    [InlineData(14999, 15999)]
    [InlineData(15000, 21000)]
    public void FollowerVideoRewardGrowsByTier(int before, int after)
    {
        Game game = new Game();
        game.Save.Followers = before;
        game.Tap("FollowerVideoBt");
        Assert.Equal(after, game.Save.Followers);
    }
}
