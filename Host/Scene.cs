/*
 * Builds the game's whole scene in code and lets a caller drive it with taps and typed text. The
 * constructor makes the root objects and the game's components first. The Build steps then create
 * the child objects, fill every inspector field and bind each button's onClick. They run in a
 * fixed order because later steps read objects that earlier ones made, either through fields or
 * through the Objects lookup by name. Every object goes through Obj into Objects, which is what
 * Tap resolves names against. The covers map pairs chapter buttons with their lock objects so that
 * Tap can refuse a covered button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built as its Unity scene would be: the objects, the game's components on
/// them with every inspector field set, and each button's onClick bound to its handlers. The art is
/// named blank placeholder sprites. Tap and Type deliver a person's input as Unity's event system
/// would.
/// </summary>
public class Scene
{
    /// <summary>Every object that a tap can name.</summary>
    public readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

    /// <summary>A button and the lock that covers it while the lock is on.</summary>
    readonly Dictionary<GameObject, GameObject> covers = new Dictionary<GameObject, GameObject>();

    /// <summary>
    /// Caches sprites by name so that each name yields exactly one Sprite object. A field and an
    /// Image set from the same name therefore hold the same reference.
    /// </summary>
    readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
    /// <summary>
    /// Set in BuildMenu to SceneControl.NameChange. Type calls it directly, because the NameField
    /// object carries no input component of its own.
    /// </summary>
    Action<string> nameFieldEndEdit;

    /// <summary>
    /// Handles to the root and panel objects, so a caller can reach them without a name lookup.
    /// Their names in Objects match the field names, except Notifications, ExitHolder and the level
    /// holders.
    /// </summary>
    public GameObject MainCamera, CanvasMain, PanelInt, PanelLogo, PanelSelectChapter, PanelSelectChapterSpecial;
    public GameObject PanelLevel, LikesPanel, StoryPanel, Panel2P, NotificationsHolder, PanelWhiteHolder;
    /// <summary>
    /// Three chapter panels. BuildChapters sizes the chapter buttons and locks from this length and
    /// puts twenty level buttons on each panel.
    /// </summary>
    public GameObject[] PanelChapter = new GameObject[3];
    /// <summary>
    /// The game's components, kept so that the Build steps and callers can reach their fields and
    /// handlers.
    /// </summary>
    public Saves Saves;
    public SceneControl SceneControl;
    public Game2P Game2P;
    public Game2PControl Control2P;
    public NotificationControl Notifications;
    public LanguageChange Language;
    public LevelKeyboardControl Keyboard;
    public StoryControl Story;
    public LevelExitControl Exit;
    public LevelGenerate Level1, Level2;

    /// <summary>Builds the scene in a fresh engine and loads it (OnEnable); Start runs with the first frame.</summary>
    public static Scene Build()
    {
        // The engine is reset before any object is made, so the scene's objects and components are
        // created between Reset and Load.
        Engine.Reset();
        Scene scene = new Scene();
        // Load runs only after the constructor has filled every field and bound every handler, so
        // each component is loaded fully wired.
        Engine.Load();
        return scene;
    }

    Scene()
    {
        // Every component that a Build step reads or binds is created here first. The level
        // holders, exit holder and notification holder sit at the root, outside CanvasMain.
        MainCamera = Obj("Main Camera", null);
        CanvasMain = Obj("CanvasMain", null);
        CanvasMain.AddComponent<Animator>();
        NotificationsHolder = Obj("Notifications", null);
        Saves = MainCamera.AddComponent<Saves>();
        SceneControl = MainCamera.AddComponent<SceneControl>();
        Game2P = MainCamera.AddComponent<Game2P>();
        Notifications = NotificationsHolder.AddComponent<NotificationControl>();
        Language = NotificationsHolder.AddComponent<LanguageChange>();
        // The white holder is created ahead of PanelInt, so it appears earlier among CanvasMain's
        // children.
        PanelWhiteHolder = Anim("PanelWhiteHolder", CanvasMain).gameObject;
        PanelInt = Obj("PanelInt", CanvasMain);
        PanelLogo = Anim("PanelLogo", PanelInt).gameObject;
        // The logo panel keeps its Animator but starts with it disabled.
        PanelLogo.GetComponent<Animator>().enabled = false;
        // These panels start inactive. Tap reports anything under them as off until something
        // activates a panel.
        PanelSelectChapter = Obj("PanelSelectChapter", CanvasMain, false);
        PanelSelectChapterSpecial = Obj("PanelSelectChapterSpecial", CanvasMain, false);
        PanelLevel = Obj("PanelLevel", CanvasMain, false);
        LikesPanel = Anim("LikesPanel", PanelLevel).gameObject;
        Keyboard = LikesPanel.AddComponent<LevelKeyboardControl>();
        StoryPanel = Anim("StoryPanel", PanelLevel).gameObject;
        Story = StoryPanel.AddComponent<StoryControl>();
        Panel2P = Obj("Panel2P", CanvasMain, false);
        Control2P = Panel2P.AddComponent<Game2PControl>();
        Exit = Obj("ExitHolder", null).AddComponent<LevelExitControl>();
        GameObject levels = Obj("Levels", null);
        Level1 = Obj("Level1Holder", levels).AddComponent<LevelGenerate>();
        Level2 = Obj("Level2Holder", levels).AddComponent<LevelGenerate>();

        // The order matters. BuildMenu sets SceneControl.PausePanel1P, which BuildLevelPanel
        // reads. BuildNotifications sets Notifications.LoadPanel for the keypad. BuildChapters
        // fills PanelChapter before the levels take PanelChapter[0]. BuildLevelPanel creates
        // ReStartBt, which the levels read through Objects. The level steps then overwrite the
        // shared defaults with each level's own values.
        BuildMenu();
        BuildNotifications();
        BuildChapters();
        BuildLevelPanel();
        BuildLevel1();
        BuildLevel2();
        Build2P();
        BuildSmallComponents();
    }

    /// <summary>A tap on the object: its button's onClick, or OnMouseUp; otherwise one line saying why nothing happened.</summary>
    public string Tap(string name)
    {
        GameObject target;
        // Reports, in order: an unknown name, an object that is not active in the hierarchy, a
        // covered button, and a non-interactable button. Success returns null. Every failure
        // returns one line of text instead.
        if (!Objects.TryGetValue(name, out target)) return "no object named " + name;
        // activeInHierarchy is false when the object itself or any parent is inactive. A button on
        // a closed panel therefore counts as off.
        if (!target.activeInHierarchy) return name + " is off";
        GameObject cover;
        // A lock covers its button only while the lock is active in the hierarchy. Once the lock
        // is switched off, taps reach the button.
        if (covers.TryGetValue(target, out cover) && cover.activeInHierarchy) return name + " is covered by " + cover.name;
        Button button = target.GetComponent<Button>();
        try
        {
            // An object with a Button takes the click path and is never sent OnMouseUp, even when
            // its onClick has no listeners.
            if (button != null)
            {
                if (!button.interactable) return name + " is not interactable";
                // Listeners run in the order Btn added them.
                button.onClick.Invoke();
                return null;
            }
            // Objects without a Button, such as the story cells or OutTapArea, fall back to
            // OnMouseUp. A false result means nothing on the object handled it.
            return Engine.SendMouseUp(target) ? null : name + " does nothing when tapped";
        }
        catch (Exception e)
        {
            // Any exception thrown by a handler is caught and turned into its type name and
            // message, so one failing tap does not end the caller's run.
            return e.GetType().Name + ": " + e.Message;
        }
    }

    /// <summary>Ends editing the player's name field with that text.</summary>
    public void Type(string text)
    {
        // Hands the text to SceneControl.NameChange as the end-edit event. The NameField object's
        // active state is not checked.
        nameFieldEndEdit(text);
    }

    void BuildMenu()
    {
        Txt("LogoName", PanelLogo);
        // The intro start button runs OnClickStartIntBt first, then shows the first-start
        // notification.
        Btn("IntroStartBt", PanelInt, SceneControl.OnClickStartIntBt, Notifications.NotificationShowFirstStart);
        Btn("TapToStartBt", PanelInt, SceneControl.OnCLickStartBt);
        Btn("FollowerBt", CanvasMain, SceneControl.OnClickAccount).GetComponent<Image>().sprite = Spr("Follower");
        Btn("SplitScreenBt", PanelInt, SceneControl.OnClickSPltScrennBt);
        Btn("RedBackBt", PanelInt, SceneControl.OnClickRedBackBt);
        Btn("CompanyBt", PanelInt, SceneControl.OnClickCompanyBt);
        Btn("GreenBackBt", PanelInt, SceneControl.OnClickGreenBackBt);
        Btn("DownOutBt", PanelInt, SceneControl.OnClickDownOutBt);
        Btn("PlayBt", PanelInt, SceneControl.OnClickPlayBt);
        Btn("SpecialBt", PanelInt, SceneControl.OnClickSpecailBt);

        GameObject account = Obj("PanelAccount", PanelLogo);
        Btn("AccountCrossBt", account, SceneControl.OnCLickCrossBt);
        Obj("NameField", account);
        // The field stores the handler as a delegate. NameField itself is a bare object with no
        // listener on it.
        nameFieldEndEdit = SceneControl.NameChange;
        Txt("FollowersAccount", account, "0");
        Txt("UploadsAccount", account, "0");
        Txt("StarsAccount", account, "0");
        Btn("FollowerVideoBt", account, Saves.OnClickFollower);
        Txt("WatchVideo1", account);
        Txt("WatchVideo2", account);

        GameObject settings = Obj("PanelSettings", PanelLogo);
        Btn("SettingsBt", PanelLogo, SceneControl.OnClickSettings);
        Btn("SettingsCrossBt", settings, SceneControl.OnCliCkCrossBt2);
        Btn("LangRuBt", settings, Language.ChangeRu);
        Btn("LangFrBt", settings, Language.ChangeFr);
        Btn("LangEngBt", settings, Language.ChangeEng);
        Btn("LangJpBt", settings, Language.ChangeJp);
        Btn("LangChBt", settings, Language.ChangeCh);
        Btn("LangInfoBt", settings, Notifications.NotificationLang);

        SceneControl.PanelSelectChapterSpecial = PanelSelectChapterSpecial;
        SceneControl.CanvasMain = CanvasMain;
        SceneControl.PanelSelectChapter = PanelSelectChapter;
        SceneControl.PanelLogo = PanelLogo;
        SceneControl.PanelLevel = PanelLevel;
        SceneControl.LikesPanel = LikesPanel;
        SceneControl.Pause = Spr("Pause");
        SceneControl.Follower = Spr("Follower");
        // These lookups by name work only because the named objects were created earlier in this
        // method.
        SceneControl.FollowerBt = Objects["FollowerBt"];
        SceneControl.PausePanel1P = Obj("PausePanel1P", PanelLevel, false);
        SceneControl.LevelLoadingPause = Obj("LevelLoadingPause", PanelLevel, false);
        SceneControl.LogoTextName = Objects["LogoName"].GetComponent<Text>();
        SceneControl.LikesPanelTextName = Txt("LikesPanelName", LikesPanel);

        Saves.isDelete = false;
        Saves.isAndroid = false;
        Saves.AllLevelsNumber = 60;
        Saves.LevelUnclock = Spr("LevelUnclock");
        Saves.LevelDone = Spr("LevelDone");
        Saves.FollowersAccount = Objects["FollowersAccount"].GetComponent<Text>();
        Saves.UploadsAccount = Objects["UploadsAccount"].GetComponent<Text>();
        Saves.StarsAccount = Objects["StarsAccount"].GetComponent<Text>();
        Saves.NotificationHolder = NotificationsHolder;
        Saves.LikesPanel = LikesPanel;
        // Rising follower thresholds: chapter 0 and level 1 are open from the start.
        Saves.ChapterUnlock = new int[] { 0, 250, 15000, 30000, 60000, 100000, 150000, 200000 };
        // Gives each level button its follower threshold, in three bands of twenty. For example, i
        // = 19 gives 190, i = 20 gives 250, i = 39 gives 1200, i = 40 gives 15000 and i = 59 gives
        // 24500. The first level of the second and third bands equals ChapterUnlock[1] and
        // ChapterUnlock[2].
        for (int i = 0; i < Saves.LevelButtonsUnLock.Length; i++)
        {
            Saves.LevelButtonsUnLock[i] = i < 20 ? i * 10 : i < 40 ? 250 + (i - 20) * 50 : 15000 + (i - 40) * 500;
        }

        Language.MainCamera = MainCamera;
        Language.RuI = Spr("RuI");
        Language.EngI = Spr("EngI");
        Language.JapI = Spr("JapI");
        Language.ChI = Spr("ChI");
        Language.FrI = Spr("FrI");
        // English is the starting language everywhere: the icon uses EngI, only EngM is created
        // active, and the menu images start on the Eng sprites.
        Language.LangIcon = Img("LangIcon", settings, "EngI").gameObject;
        Language.RuM = Obj("RuM", settings, false);
        Language.EngM = Obj("EngM", settings);
        Language.JapM = Obj("JapM", settings, false);
        Language.ChM = Obj("ChM", settings, false);
        Language.FrM = Obj("FrM", settings, false);
        // ObjectsChange sets the count. Ru, Eng, Jap, Ch and Fr must be at least as long, or the
        // indexing throws. Image i gets the sprites numbered i + 1, so MenuImage1 starts on Eng1.
        for (int i = 0; i < Language.ObjectsChange.Length; i++)
        {
            Language.ObjectsChange[i] = Img("MenuImage" + (i + 1), PanelInt, "Eng" + (i + 1)).gameObject;
            Language.Ru[i] = Spr("Ru" + (i + 1));
            Language.Eng[i] = Spr("Eng" + (i + 1));
            Language.Jap[i] = Spr("Jap" + (i + 1));
            Language.Ch[i] = Spr("Ch" + (i + 1));
            Language.Fr[i] = Spr("Fr" + (i + 1));
        }
        Language.WatchVideo1 = Objects["WatchVideo1"].GetComponent<Text>();
        Language.WatchVideo2 = Objects["WatchVideo2"].GetComponent<Text>();
        Language.GamePanel2P = Panel2P;
    }

    void BuildNotifications()
    {
        Notifications.StopPanel = Obj("StopPanel", CanvasMain, false);
        Notifications.LoadPanel = Obj("LoadPanel", PanelLevel, false);
        Notifications.LikesPanel = LikesPanel;
        // Each first-start panel starts inactive. Its OK button calls NotificationOKFirst and
        // lives under the panel, so Tap reports it as off while the panel is hidden.
        for (int i = 0; i < Notifications.NotFirstStart.Length; i++)
        {
            GameObject panel = Anim("FirstStart" + (i + 1), NotificationsHolder, false).gameObject;
            Btn("FirstOK" + (i + 1), panel, Notifications.NotificationOKFirst);
            Notifications.NotFirstStart[i] = panel;
        }
        for (int i = 0; i < Notifications.Notifications.Length; i++)
        {
            Notifications.Notifications[i] = Anim("Notification" + (i + 1), NotificationsHolder, false).gameObject;
        }
        // These reads need at least three first-start panels and at least five notifications. Each
        // label is parented to the panel it belongs to.
        Language.NotName = Txt("NotName", Notifications.NotFirstStart[0]);
        Language.NotAcc = Txt("NotAcc", Notifications.NotFirstStart[1]);
        Language.NotGen = Txt("NotGen", Notifications.NotFirstStart[2]);
        Language.NotEnter = Txt("NotEnter", Notifications.Notifications[0]);
        Language.NotX2 = Txt("NotX2", Notifications.Notifications[1]);
        Language.NotStory = Txt("NotStory", Notifications.Notifications[2]);
        Language.NotVideo = Txt("NotVideo", Notifications.Notifications[3]);
        Language.NotSpin = Txt("NotSpin", Notifications.Notifications[4]);
    }

    void BuildChapters()
    {
        // One info holder and one text are shared by every chapter lock and by the level buttons
        // below.
        GameObject lvInfoHolder = Anim("LvInfoHolder", CanvasMain).gameObject;
        Text lvInfoText = Txt("LvInfoText", lvInfoHolder);
        for (int k = 0; k < PanelChapter.Length; k++)
        {
            PanelChapter[k] = Obj("PanelChapter" + k, PanelSelectChapter, false);
            GameObject panel = PanelChapter[k];
            // The lambda captures panel, a fresh variable on each pass. k is one variable for the
            // whole loop, so capturing k would leave every button reading PanelChapter[3] after
            // the loop.
            GameObject chapter = Btn("Chapter" + k, PanelSelectChapter, () => panel.SetActive(true));
            GameObject chapterLock = Obj("ChapterLock" + k, PanelSelectChapter);
            LevelOpenCtrl open = chapterLock.AddComponent<LevelOpenCtrl>();
            chapterLock.AddComponent<ChapterNumber>().Number = k;
            chapterLock.AddComponent<Image>().sprite = Spr("Lock");
            // Tapping the lock runs ShowChInfo. Tapping the button under it is refused while the
            // lock is active, through covers.
            chapterLock.AddComponent<Button>().onClick.AddListener(open.ShowChInfo);
            open.LvInfoHolder = lvInfoHolder;
            open.TextLvInfo = lvInfoText;
            open.MainCamera = MainCamera;
            covers[chapter] = chapterLock;
            // Saves.Chapters must hold at least three entries, one lock per chapter.
            Saves.Chapters[k] = chapterLock;
        }
        for (int i = 0; i < Saves.LevelButtons.Length; i++)
        {
            // i / 20 picks the panel: buttons 0 to 19 go on PanelChapter0, 20 to 39 on
            // PanelChapter1, and 40 to 59 on PanelChapter2. More than 60 buttons would reach index
            // 3 and throw. Every button starts on the LevelLocked sprite.
            Saves.LevelButtons[i] = Btn("Level" + (i + 1), PanelChapter[i / 20]);
            Saves.LevelButtons[i].GetComponent<Image>().sprite = Spr("LevelLocked");
        }
        // Only the first two level buttons get a LevelOpenCtrl and a click handler, each pointing
        // at its level's holder. The remaining buttons have no listeners.
        LevelGenerate[] authored = { Level1, Level2 };
        for (int i = 0; i < authored.Length; i++)
        {
            LevelOpenCtrl open = Saves.LevelButtons[i].AddComponent<LevelOpenCtrl>();
            open.LvInfoHolder = lvInfoHolder;
            open.TextLvInfo = lvInfoText;
            open.MainCamera = MainCamera;
            open.LevelHolder = authored[i].gameObject;
            Saves.LevelButtons[i].GetComponent<Button>().onClick.AddListener(open.ShowLvInfo);
        }
    }

    /// <summary>The one level panel that every level draws on: board, story, likes panel with its keypad, results, pause and exits.</summary>
    void BuildLevelPanel()
    {
        // The board is the parent of the playing grid that Board fills below. The story grid is
        // parented to StoryPanel.
        GameObject board = Obj("Board", PanelLevel);
        GameObject story = StoryPanel;
        Keyboard.CharNumberMax = 4;
        Keyboard.FollowerMultiply = 10;
        Keyboard.EnterSprite = Spr("Enter");
        Keyboard.EnterSprite2 = Spr("EnterConfirm");
        // The Enter button's image starts as EnterSprite. Because Spr caches by name, it is the
        // same object as Keyboard.EnterSprite.
        Keyboard.ButtonEnter = Btn("EnterBt", LikesPanel, Keyboard.OnClickEnter);
        Keyboard.ButtonEnter.GetComponent<Image>().sprite = Keyboard.EnterSprite;
        UnityAction[] digits = { Keyboard.OnClick0, Keyboard.OnClick1, Keyboard.OnClick2, Keyboard.OnClick3, Keyboard.OnClick4,
            Keyboard.OnClick5, Keyboard.OnClick6, Keyboard.OnClick7, Keyboard.OnClick8, Keyboard.OnClick9 };
        // Key0 to Key9 are bound in index order, so KeyN runs OnClickN.
        for (int i = 0; i < digits.Length; i++) Btn("Key" + i, LikesPanel, digits[i]);
        Btn("BackSpaceBt", LikesPanel, Keyboard.OnClickBackSpace);
        Btn("SlideBt", LikesPanel, Keyboard.OnClickSlideUp);
        Keyboard.textAnswer = Txt("AnswerText", LikesPanel);
        Keyboard.score = Txt("Score", LikesPanel);
        Keyboard.TextHolder = Anim("MistakeHolder", LikesPanel).gameObject;
        Keyboard.MistakePriceText = Txt("MistakePriceText", Keyboard.TextHolder);
        Keyboard.LikesPanel = LikesPanel;
        Keyboard.PanelSelectChapter = PanelSelectChapter;
        Keyboard.PanelLevel = PanelLevel;
        Keyboard.BackGround = Anim("BackGround", PanelLevel).gameObject;
        Keyboard.StoryPanel = story;
        Keyboard.CanvasMain = CanvasMain;
        Keyboard.NotificationsHolder = NotificationsHolder;
        Keyboard.LoadPanel = Notifications.LoadPanel;
        Keyboard.PanelWhiteHolder = PanelWhiteHolder;
        Keyboard.MainCamera = MainCamera;
        Keyboard.PanelChapter = PanelChapter;
        Keyboard.VideoBt = Obj("VideoBt", PanelLevel);
        // The video bar is nested under VideoBt, so it is off whenever VideoBt is.
        Keyboard.VideoBar = Img("VideoBar", Keyboard.VideoBt, "VideoBar");
        GameObject win = Obj("PanelWin", PanelLevel);
        Keyboard.FollowersResult = Txt("FollowersResult", win);
        Keyboard.LikesResult = Txt("LikesResult", win);
        Keyboard.Record = Txt("Record", win);
        Btn("SkipBt", win, Keyboard.OnClickSkip);
        GameObject loser = Obj("PanelLoser", PanelLevel);
        Btn("RewindBt", loser, Saves.OnClickRewind);
        // Start first runs the keypad's handler, then SceneControl's pause-button change.
        Btn("StartBt", PanelLevel, Keyboard.OnCLickStartBt, SceneControl.PauseBtChange);
        Btn("ReStartBt", PanelLevel, Keyboard.OnCLickReStart);
        Btn("ContinueBt", SceneControl.PausePanel1P, SceneControl.OnClickContBt1P);
        // Leaving also refreshes the level buttons, locks and counters from the save (Saves.UnLock).
        Btn("ExitLevelsBt", PanelLevel, Exit.OnClickLevels, Keyboard.OnClickLevels, Saves.UnLock);
        // Runs Exit's handler, then the keypad's, then Saves.UnLock, in the order listed.
        Btn("ExitMenuBt", PanelLevel, Exit.OnClickMenu, Keyboard.OnClickMenu, Saves.UnLock);
        GameObject[] stars = new GameObject[3];
        GameObject[] starAnims = new GameObject[3];
        // The result stars sit on PanelLevel and start inactive. Their animations sit on PanelWin.
        // The keypad, the exit control and both levels all receive these same objects.
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i] = Img("star" + (i + 1), PanelLevel, "Star").gameObject;
            stars[i].SetActive(false);
            starAnims[i] = Anim("star" + (i + 1) + "anim", win).gameObject;
        }
        Keyboard.star1 = stars[0];
        Keyboard.star2 = stars[1];
        Keyboard.star3 = stars[2];
        Keyboard.star1anim = starAnims[0];
        Keyboard.star2anim = starAnims[1];
        Keyboard.star3anim = starAnims[2];

        Story.Bar = Img("StoryBar", story, "StoryBar");
        Story.CircleOff = Spr("CircleOff");
        Story.StoryCircle = Spr("StoryCircle");
        Story.StoryBt = Btn("StoryBt", PanelLevel, Story.OnClickStory);
        Btn("SkipStoryBt", story, Story.SkipStory);

        Exit.CanvasMain = CanvasMain;
        Exit.MainCamera = MainCamera;
        Exit.PanelInt = PanelInt;
        Exit.FollowersAccount = Saves.FollowersAccount;
        Exit.PanelSelectChapter = PanelSelectChapter;
        Exit.PanelLevel = PanelLevel;
        Exit.LikesPanel = LikesPanel;
        Exit.PausePanel1P = SceneControl.PausePanel1P;
        Exit.LevelLoadingPause = SceneControl.LevelLoadingPause;
        Exit.PanelWhiteHolder = PanelWhiteHolder;
        Exit.star1anim = starAnims[0];
        Exit.star2anim = starAnims[1];
        Exit.star3anim = starAnims[2];
        Exit.PanelChapter = PanelChapter;

        // The like image, header, story header and level text are single objects shared by every
        // level.
        GameObject like = Img("Like", PanelLevel, "Like").gameObject;
        GameObject header = Img("Header", PanelLevel).gameObject;
        GameObject storyHeader = Img("StoryHeader", story).gameObject;
        Text levelText = Txt("LevelText", PanelLevel);
        // Both levels receive the same UI references from the keypad, story and exit setup, so
        // neither can own a separate copy.
        foreach (LevelGenerate level in new[] { Level1, Level2 })
        {
            level.score = Keyboard.score;
            level.answerText = Keyboard.textAnswer;
            level.MistakePriceText = Keyboard.MistakePriceText;
            level.NonSprite = Spr("None");
            level.TextForMistake = Keyboard.TextHolder;
            level.Like = like;
            level.NotificationsHolder = NotificationsHolder;
            level.ButtonEnter = Keyboard.ButtonEnter;
            level.Header = header;
            level.StoryHeader = storyHeader;
            level.LevelText = levelText;
            level.LikesResult = Keyboard.LikesResult;
            level.FollowersResult = Keyboard.FollowersResult;
            level.CanvasMain = CanvasMain;
            level.MainCamera = MainCamera;
            level.PanelLevel = PanelLevel;
            level.StoryPanel = story;
            level.StoryBt = Story.StoryBt;
            level.StoryCircle = Story.StoryCircle;
            level.LikesPanel = LikesPanel;
            level.VideoBar = Keyboard.VideoBar;
            level.VideoBt = Keyboard.VideoBt;
            level.ReStartBt = Objects["ReStartBt"].GetComponent<Button>();
            level.star1 = stars[0];
            level.star2 = stars[1];
            level.star3 = stars[2];
            // Mark sprites by index: 0 NoMark, 1 MarkX2, 2 MarkX3, 3 MarkSqr. This is the index a
            // stringM entry selects.
            level.spritesMult = Sprs("NoMark", "MarkX2", "MarkX3", "MarkSqr");
            level.spritesStatic = Sprs("+", "-", "x", "=", "?");
            // The story uses the very same array as spritesStatic, not a copy.
            level.spritesStaticStory = level.spritesStatic;
        }
        // The two grids are built once, after the per-level fields. Attach then hands both levels
        // the same arrays, so whatever one level writes to a cell the other level sees too.
        Rows boardRows = Board(board, "", false);
        Rows storyRows = Board(story, "St", true);
        foreach (LevelGenerate level in new[] { Level1, Level2 }) Attach(level, boardRows, storyRows);
    }

    /// <summary>The objects of five rows of five cells: pictures, flip overlays, marks, squares and numbers.</summary>
    sealed class Rows
    {
        /// <summary>
        /// Jagged arrays indexed [row][column]. Board fills each row with five entries. Flips stays
        /// empty in the story grid, which has no flip overlays.
        /// </summary>
        public GameObject[][] Cells = new GameObject[5][], Flips = new GameObject[5][], Marks = new GameObject[5][], Squares = new GameObject[5][];
        public Text[][] Texts = new Text[5][];
    }

    /// <summary>Five rows of five cells on the board (suffix "") or in the story (suffix "St").</summary>
    Rows Board(GameObject parent, string suffix, bool story)
    {
        // Twenty-five cells per grid. For each cell it makes a picture, then a mark, a square and
        // a text, with names built from the row and column counted from 1.
        Rows rows = new Rows();
        for (int r = 0; r < 5; r++)
        {
            rows.Cells[r] = new GameObject[5];
            rows.Flips[r] = new GameObject[5];
            rows.Marks[r] = new GameObject[5];
            rows.Squares[r] = new GameObject[5];
            rows.Texts[r] = new Text[5];
            for (int c = 0; c < 5; c++)
            {
                if (story)
                {
                    // Story cells are plain images with no Button or Spin, so Tap sends them
                    // OnMouseUp.
                    rows.Cells[r][c] = Img("string" + (r + 1) + "GSt" + (c + 1), parent, "None").gameObject;
                }
                else
                {
                    // Board cells are buttons. Tapping one runs SpinSprite on the Spin attached to
                    // that same cell, which also carries the Animator it gets.
                    GameObject cell = Btn("string" + (r + 1) + "G" + (c + 1), parent);
                    cell.GetComponent<Image>().sprite = Spr("None");
                    cell.AddComponent<Animator>();
                    Spin spin = cell.AddComponent<Spin>();
                    spin.Holder = cell;
                    cell.GetComponent<Button>().onClick.AddListener(spin.SpinSprite);
                    rows.Cells[r][c] = cell;
                    // The flip overlays start hidden.
                    rows.Flips[r][c] = Img("string" + (r + 1) + "Gs" + (c + 1), parent, "FlipCorner").gameObject;
                    rows.Flips[r][c].SetActive(false);
                }
                // The suffix keeps board and story names distinct, for example String1MG1 and
                // String1MGSt1. Obj would throw on a repeated name.
                rows.Marks[r][c] = Img("String" + (r + 1) + "MG" + suffix + (c + 1), parent, "NoMark").gameObject;
                rows.Squares[r][c] = Img("String" + (r + 1) + "SqrG" + suffix + (c + 1), parent, "None").gameObject;
                rows.Texts[r][c] = Txt("string" + (r + 1) + "T" + suffix + (c + 1), parent);
            }
        }
        return rows;
    }

    /// <summary>Every level draws on the one board and story panel.</summary>
    static void Attach(LevelGenerate level, Rows board, Rows story)
    {
        // Row r of the grid becomes the level's row r + 1, from string1 to string5, on the board
        // and in the story alike.
        level.string1G = board.Cells[0]; level.string2G = board.Cells[1]; level.string3G = board.Cells[2]; level.string4G = board.Cells[3]; level.string5G = board.Cells[4];
        level.string1Gs = board.Flips[0]; level.string2Gs = board.Flips[1]; level.string3Gs = board.Flips[2]; level.string4Gs = board.Flips[3]; level.string5Gs = board.Flips[4];
        level.string1T = board.Texts[0]; level.string2T = board.Texts[1]; level.string3T = board.Texts[2]; level.string4T = board.Texts[3]; level.string5T = board.Texts[4];
        level.String1MG = board.Marks[0]; level.String2MG = board.Marks[1]; level.String3MG = board.Marks[2]; level.String4MG = board.Marks[3]; level.String5MG = board.Marks[4];
        level.String1SqrG = board.Squares[0]; level.String2SqrG = board.Squares[1]; level.String3SqrG = board.Squares[2]; level.String4SqrG = board.Squares[3]; level.String5SqrG = board.Squares[4];
        level.string1GSt = story.Cells[0]; level.string2GSt = story.Cells[1]; level.string3GSt = story.Cells[2]; level.string4GSt = story.Cells[3]; level.string5GSt = story.Cells[4];
        level.string1TSt = story.Texts[0]; level.string2TSt = story.Texts[1]; level.string3TSt = story.Texts[2]; level.string4TSt = story.Texts[3]; level.string5TSt = story.Texts[4];
        level.String1MGSt = story.Marks[0]; level.String2MGSt = story.Marks[1]; level.String3MGSt = story.Marks[2]; level.String4MGSt = story.Marks[3]; level.String5MGSt = story.Marks[4];
        level.String1SqrGSt = story.Squares[0]; level.String2SqrGSt = story.Squares[1]; level.String3SqrGSt = story.Squares[2]; level.String4SqrGSt = story.Squares[3]; level.String5SqrGSt = story.Squares[4];
    }

    /// <summary>
    /// Level 1: pictures A and B (IDs 1, 2; then + 3, - 4, x 5, = 6, ? 7), three rows:
    /// A + A = t1, A + B = t2, B x A = ?.
    /// </summary>
    void BuildLevel1()
    {
        LevelGenerate level = Level1;
        level.LevelNumber = 1;
        level.globalLevelNumber = 1;
        level.HeaderSprite = Spr("Header1");
        level.HeaderStorySprite = Spr("StoryHeader1");
        level.PanelChapter = PanelChapter[0];
        level.sprites = Sprs("Cat", "Dog", "Fish", "Bird");
        level.spritesX2 = Sprs("CatX2", "DogX2", "FishX2", "BirdX2");
        // NumberString equals the number of rows given here, three.
        level.NumberChange = 2;
        level.NumberString = 3;
        // Each row lists one picture ID per cell, with 0 for an empty cell. Row one reads A + A =
        // followed by an empty fifth cell. The Text arrays put text slot 1 and slot 2 in the fifth
        // cell of rows one and two.
        level.string1 = new[] { 1, 3, 1, 6, 0 };
        level.string2 = new[] { 1, 3, 2, 6, 0 };
        level.string3 = new[] { 2, 5, 1, 6, 7 };
        level.string1Text = new[] { 0, 0, 0, 0, 1 };
        level.string2Text = new[] { 0, 0, 0, 0, 2 };
        // Two hidden numbers, each drawn from 1 to 9. The three logical_text entries follow the
        // three rows in order: A + A, A + B and B x A.
        level.logical_objects = new[] { Drawn(1, 10), Drawn(1, 10) };
        level.logical_text = new[] { Shown(0, "+", 0), Shown(0, "+", 1), Shown(1, "*", 0) };
        // An empty array, not null, since this level has no notes of its own.
        level.Nots = new GameObject[0];
        level.Likes = 300;
        level.speed = 1;
        level.MistakePrice = 50;
        level.Minus = 5;
        Unmarked(level);
    }

    /// <summary>
    /// Level 2: pictures A, B, C (IDs 1-3; then + 4, - 5, x 6, = 7, ? 8) with C = A + B, shown in the
    /// story. Rows: A(x2) + B = t1, B(square) - A = t2, C [? flips to x] A = t3, B + C = ?.
    /// </summary>
    void BuildLevel2()
    {
        LevelGenerate level = Level2;
        level.LevelNumber = 2;
        level.globalLevelNumber = 2;
        level.HeaderSprite = Spr("Header2");
        level.HeaderStorySprite = Spr("StoryHeader2");
        level.PanelChapter = PanelChapter[0];
        level.sprites = Sprs("Sun", "Moon", "Star", "Cloud");
        level.spritesX2 = Sprs("SunX2", "MoonX2", "StarX2", "CloudX2");
        // Three pictures and four rows. string4 is the row that ends in the question mark, ID 8.
        level.NumberChange = 3;
        level.NumberString = 4;
        level.isVideo = true;
        level.isStory = true;
        level.string1 = new[] { 1, 4, 2, 7, 0 };
        level.string2 = new[] { 2, 5, 1, 7, 0 };
        level.string3 = new[] { 3, 8, 1, 7, 0 };
        level.string4 = new[] { 2, 4, 3, 7, 8 };
        level.string1Text = new[] { 0, 0, 0, 0, 1 };
        level.string2Text = new[] { 0, 0, 0, 0, 2 };
        level.string3Text = new[] { 0, 0, 0, 0, 3 };
        // string3S holds ID 6, the x sign, for the second cell of row three, where string3 shows
        // 8, the question mark.
        level.string3S = new[] { 0, 6, 0, 0, 0 };
        // A is drawn from 1 to 5 and B from 3 to 7. The third object is not drawn; it combines
        // objects 0 and 1 with +, giving C.
        level.logical_objects = new[] { Drawn(1, 6), Drawn(3, 8), new LevelGenerate.LogicalObjects { acting = "+", isObject21 = true, Num1 = 0, isObject22 = true, Num2 = 1 } };
        LevelGenerate.LogicalText doubled = Shown(0, "+", 1);
        doubled.isX2 = true;
        LevelGenerate.LogicalText squared = Shown(1, "-", 0);
        squared.isSqr = true;
        // The four entries follow the four rows in order. The x2 and square flags fall on rows one
        // and two, matching the marks set below.
        level.logical_text = new[] { doubled, squared, Shown(2, "*", 0), Shown(1, "+", 2) };
        level.Storytime = 5;
        level.Storytimes = 2;
        // The story row reads C = A + B in picture IDs: 3, 7, 1, 4, 2.
        level.string1St = new[] { 3, 7, 1, 4, 2 };
        // The level's note panel starts inactive, and its OK button closes through NotificationOK.
        GameObject note = Anim("Level2Note", NotificationsHolder, false).gameObject;
        Btn("Level2NoteOK", note, Notifications.NotificationOK);
        level.Nots = new[] { note };
        level.Likes = 600;
        level.speed = 0.5f;
        level.MistakePrice = 100;
        level.Minus = 5;
        // Unmarked replaces the mark arrays, so the per-row marks must be set after it. Row one's
        // first cell gets mark 1, MarkX2, and row two's first cell gets mark 3, MarkSqr.
        Unmarked(level);
        level.mult[0].stringM = new[] { 1, 0, 0, 0, 0 };
        level.mult[1].stringM = new[] { 3, 0, 0, 0, 0 };
    }

    /// <summary>A hidden number drawn from min to max - 1.</summary>
    static LevelGenerate.LogicalObjects Drawn(int min, int max)
    {
        // acting is set to an empty string, as a serialized string field would be, rather than
        // left null.
        return new LevelGenerate.LogicalObjects { isRandom = true, Min = min, Max = max, acting = "" };
    }

    /// <summary>A displayed number: hidden number a acting hidden number b.</summary>
    static LevelGenerate.LogicalText Shown(int a, string acting, int b)
    {
        // Both operands come from hidden numbers, chosen by index. For example, Shown(1, "*", 0)
        // is object 1 times object 0. The unused string fields are set to empty rather than null.
        return new LevelGenerate.LogicalText { SceneObject = "", Place = "", acting = acting, isObject1 = true, Num1 = a, isObject2 = true, Num2 = b };
    }

    /// <summary>Marks on no cell, as Unity's serializer fills the arrays of mark layouts.</summary>
    static void Unmarked(LevelGenerate level)
    {
        level.mult = Marks();
        level.multL = Marks();
        level.multSt = Marks();
    }

    static LevelGenerate.MultiplyersnSqr[] Marks()
    {
        // Five layouts, each with its own zeroed stringM and false isImageX2 arrays. Each call
        // builds fresh arrays, so mult, multL and multSt never share an array.
        LevelGenerate.MultiplyersnSqr[] marks = new LevelGenerate.MultiplyersnSqr[5];
        for (int i = 0; i < 5; i++) marks[i] = new LevelGenerate.MultiplyersnSqr { stringM = new int[5], isImageX2 = new bool[5] };
        return marks;
    }

    /// <summary>
    /// The split-screen quiz: Game2P's buttons and labels, and Game2PControl's picture sets, six rows
    /// (1 to 3 player 1's, 4 to 6 player 2's) and the puzzle layouts.
    /// </summary>
    void Build2P()
    {
        Game2P game = Game2P;
        game.CanvasMain = CanvasMain;
        game.MainCamera = MainCamera;
        game.PanelInt = PanelInt;
        game.Panel2P = Panel2P;
        // The three mode buttons sit on the main menu panel, and the rest of the quiz sits under
        // Panel2P.
        Btn("RaceBt", PanelInt, game.OnClickRaceGame);
        Btn("TimeBt", PanelInt, game.OnClickTimeGame);
        Btn("KillBt", PanelInt, game.OnClickKillGame);
        GameObject promo = Anim("Panel2PPromo", Panel2P).gameObject;
        game.Panel2PPromoHolder = promo;
        game.ReferenceText = Txt("ReferenceText", promo);
        game.GameModeRace = Img("GameModeRace", promo, "GameModeRace").gameObject;
        game.GameModeTime = Img("GameModeTime", promo, "GameModeTime").gameObject;
        game.GameModeKill = Img("GameModeKill", promo, "GameModeKill").gameObject;
        game.Time60sBt = Btn("Time60sBt", promo, game.OnClick60s);
        game.Time2mBt = Btn("Time2mBt", promo, game.OnClick2m);
        game.Time5mBt = Btn("Time5mBt", promo, game.OnClick5m);
        game.Gen5Bt = Btn("Gen5Bt", promo, game.OnClick5Gen);
        game.Gen10Bt = Btn("Gen10Bt", promo, game.OnClick10Gen);
        game.Gen15Bt = Btn("Gen15Bt", promo, game.OnClick15Gen);
        // Each option has a light and a dark sprite. The image set next is the same cached object
        // as the matching field.
        game.Bt60s = Spr("Bt60s"); game.Bt60sDark = Spr("Bt60sDark");
        game.Bt2m = Spr("Bt2m"); game.Bt2mDark = Spr("Bt2mDark");
        game.Bt5m = Spr("Bt5m"); game.Bt5mDark = Spr("Bt5mDark");
        game.Bt5 = Spr("Bt5"); game.Bt5Dark = Spr("Bt5Dark");
        game.Bt10 = Spr("Bt10"); game.Bt10Dark = Spr("Bt10Dark");
        game.Bt15 = Spr("Bt15"); game.Bt15Dark = Spr("Bt15Dark");
        // The options start at 60 s and 5 answers, shown chosen.
        game.Time60sBt.GetComponent<Image>().sprite = game.Bt60sDark;
        game.Time2mBt.GetComponent<Image>().sprite = game.Bt2m;
        game.Time5mBt.GetComponent<Image>().sprite = game.Bt5m;
        game.Gen5Bt.GetComponent<Image>().sprite = game.Bt5Dark;
        game.Gen10Bt.GetComponent<Image>().sprite = game.Bt10;
        game.Gen15Bt.GetComponent<Image>().sprite = game.Bt15;
        game.Follower5 = Spr("Follower5");
        game.Follower2 = Spr("Follower2");
        game.FolllowerPlus = Img("FollowerPlus", promo).gameObject;
        // TriggerHolder is a button running OnClickTrigger, and it also carries an Animator.
        game.TriggerHolder = Btn("TriggerHolder", promo, game.OnClickTrigger);
        game.TriggerHolder.AddComponent<Animator>();
        Btn("StartBt2P", promo, game.StartBt2P);
        Btn("ReStart2PBt", promo, game.ReStart2PBt);
        game.WinCoin1p = Img("WinCoin1p", promo).gameObject;
        game.WinCoin2p = Img("WinCoin2p", promo).gameObject;
        game.Win1 = Spr("Win1");
        game.Win2 = Spr("Win2");
        game.PanelWhiteHolder = PanelWhiteHolder;
        game.PanelsOffHolder = Anim("PanelsOffHolder", Panel2P).gameObject;
        game.Flash1P = Anim("Flash1P", Panel2P).gameObject;
        game.Flash2P = Anim("Flash2P", Panel2P).gameObject;
        game.PausePanel = Obj("PausePanel2P", Panel2P, false);
        game.Player1OffPanel = Obj("Player1OffPanel", Panel2P);
        game.Player2OffPanel = Obj("Player2OffPanel", Panel2P);
        Btn("PauseBt2P", Panel2P, game.PauseBt);
        Btn("ContBt2P", game.PausePanel, game.ContBt);
        // The back button on the promo panel is handled by the exit control's OnClickMenu2P.
        Btn("Back2PBt", promo, Exit.OnClickMenu2P);
        game.Player1ScoreTxt = Txt("Player1ScoreTxt", Panel2P);
        game.Player2ScoreTxt = Txt("Player2ScoreTxt", Panel2P);
        game.TimeScoreP1 = Txt("TimeScoreP1", Panel2P);
        game.TimeScoreP2 = Txt("TimeScoreP2", Panel2P);
        game.TimeMaskP1 = Obj("TimeMaskP1", Panel2P, false);
        game.TimeMaskP2 = Obj("TimeMaskP2", Panel2P, false);
        game.MistakeRed = Spr("MistakeRed");
        game.MistakeGrey = Spr("MistakeGrey");
        UnityAction[] answers = { game.OnClickAnswerBt1p1, game.OnClickAnswerBt1p2, game.OnClickAnswerBt1p3, game.OnClickAnswerBt1p4,
            game.OnClickAnswerBt2p1, game.OnClickAnswerBt2p2, game.OnClickAnswerBt2p3, game.OnClickAnswerBt2p4 };
        GameObject[] answerButtons = new GameObject[8];
        // Indexes 0 to 3 are player one's buttons and 4 to 7 player two's. For example, i = 5
        // gives AnswerBt2p2, whose label goes to real_Text_answersP2[1]. Each label is a child of
        // its button.
        for (int i = 0; i < answers.Length; i++)
        {
            string name = "AnswerBt" + (i / 4 + 1) + "p" + (i % 4 + 1);
            answerButtons[i] = Btn(name, Panel2P, answers[i]);
            // The answer buttons start non-interactable, so Tap refuses them until something sets
            // interactable.
            answerButtons[i].GetComponent<Button>().interactable = false;
            (i < 4 ? Control2P.real_Text_answersP1 : Control2P.real_Text_answersP2)[i % 4] = Txt(name + "Text", answerButtons[i]);
        }
        game.AnswerBt1p1 = answerButtons[0]; game.AnswerBt1p2 = answerButtons[1]; game.AnswerBt1p3 = answerButtons[2]; game.AnswerBt1p4 = answerButtons[3];
        game.AnswerBt2p1 = answerButtons[4]; game.AnswerBt2p2 = answerButtons[5]; game.AnswerBt2p3 = answerButtons[6]; game.AnswerBt2p4 = answerButtons[7];
        // ErrorBt1p sets the count, and ErrorBt2p must be at least as long. Each mistake marker
        // starts grey and has an Animator.
        for (int i = 0; i < game.ErrorBt1p.Length; i++)
        {
            game.ErrorBt1p[i] = Img("Error1p" + (i + 1), Panel2P, "MistakeGrey").gameObject;
            game.ErrorBt1p[i].AddComponent<Animator>();
            game.ErrorBt2p[i] = Img("Error2p" + (i + 1), Panel2P, "MistakeGrey").gameObject;
            game.ErrorBt2p[i].AddComponent<Animator>();
        }

        // The exit control receives the quiz's panel, pause panel and promo panel for leaving
        // split-screen mode.
        Exit.Panel2P = Panel2P;
        Exit.PanelPause = game.PausePanel;
        Exit.Panel2PPromoHolder = promo;

        Game2PControl control = Control2P;
        string[][] sets = {
            new[] { "Apple", "Pear", "Cherry" }, new[] { "Car", "Bus", "Bike" }, new[] { "Cat", "Dog", "Fish" },
            new[] { "Sun", "Moon", "Star" }, new[] { "Ball", "Kite", "Drum" } };
        // Five picture sets named Set1 to Set5. control.sprites must hold at least five.
        for (int i = 0; i < sets.Length; i++) control.sprites[i] = new Game2PControl.SpritesCollection { chapter = "Set" + (i + 1), images = Sprs(sets[i]) };
        // Indexes follow the picture codes listed for Layouts: 3 to 7 are +, -, x, = and ?, and
        // the rest are None. Both players get separate arrays that hold the same cached sprites.
        control.gameSprites = Sprs("None", "None", "None", "+", "-", "x", "=", "?", "None", "None");
        control.gameSprites2P = Sprs("None", "None", "None", "+", "-", "x", "=", "?", "None", "None");
        control.multiplyer2 = Spr("x2");
        control.multiplyer3 = Spr("x3");
        control.sqr = Spr("sqr");
        control.None = Spr("None");
        GameObject[][] objects = new GameObject[6][], marks = new GameObject[6][], squares = new GameObject[6][];
        Text[][] texts = new Text[6][];
        // Six rows of five cells, named by row and column from 1. For example, row 2, column 3
        // gives Object2_3, Mark2_3, Sqr2_3 and Text2_3.
        for (int r = 0; r < 6; r++)
        {
            objects[r] = new GameObject[5];
            marks[r] = new GameObject[5];
            squares[r] = new GameObject[5];
            texts[r] = new Text[5];
            for (int c = 0; c < 5; c++)
            {
                string at = (r + 1) + "_" + (c + 1);
                objects[r][c] = Img("Object" + at, Panel2P, "None").gameObject;
                marks[r][c] = Img("Mark" + at, Panel2P, "None").gameObject;
                squares[r][c] = Img("Sqr" + at, Panel2P, "None").gameObject;
                texts[r][c] = Txt("Text" + at, Panel2P);
            }
        }
        control.real_objects1 = objects[0]; control.real_objects2 = objects[1]; control.real_objects3 = objects[2];
        control.real_objects4 = objects[3]; control.real_objects5 = objects[4]; control.real_objects6 = objects[5];
        control.real_multiplyers1 = marks[0]; control.real_multiplyers2 = marks[1]; control.real_multiplyers3 = marks[2];
        control.real_multiplyers4 = marks[3]; control.real_multiplyers5 = marks[4]; control.real_multiplyers6 = marks[5];
        control.real_sqr1 = squares[0]; control.real_sqr2 = squares[1]; control.real_sqr3 = squares[2];
        control.real_sqr4 = squares[3]; control.real_sqr5 = squares[4]; control.real_sqr6 = squares[5];
        control.real_Text1 = texts[0]; control.real_Text2 = texts[1]; control.real_Text3 = texts[2];
        control.real_Text4 = texts[3]; control.real_Text5 = texts[4]; control.real_Text6 = texts[5];
        control.setObj = Layouts(false);
        control.setObj2P = Layouts(true);
        // The equation slots start as empty SetObjects, one per index of setObjEq; setObjEq2P must
        // be at least as long.
        for (int i = 0; i < control.setObjEq.Length; i++)
        {
            control.setObjEq[i] = new Game2PControl.SetObject();
            control.setObjEq2P[i] = new Game2PControl.SetObject();
        }
    }

    /// <summary>
    /// The puzzle templates 0 to 37 as GenerateSentence computes their answers. Pictures: 0 empty,
    /// 1 and 2 the round's objects, 3 +, 4 -, 5 x, 6 =, 7 ?. Marks: 1 the first multiplier, 2 the
    /// second, S a square; text slots count from 1. The player-two set swaps the two pictures of
    /// 17, 18 and 29, whose difference is shown the other way round.
    /// </summary>
    static Game2PControl.SetObject[] Layouts(bool secondPlayer)
    {
        // Each template has three groups split by bars: five picture codes, five marks, then the
        // answer and text slots. For example, template 9 gives pictures 1 3 1 6 0, multipliers 1 0
        // 2 0 0, answerIndex 5 and addTextIndex 0.
        string[] templates = {
            "1 3 1 6 0|0 0 0 0 0|5 0", "1 5 1 6 0|0 0 0 0 0|5 0", "1 3 0 6 0|0 0 0 0 0|5 3", "1 5 0 6 0|0 0 0 0 0|5 3",
            "1 4 0 6 0|0 0 0 0 0|5 3", "1 6 0 0 0|1 0 0 0 0|3 0", "1 4 1 6 0|1 0 0 0 0|5 0", "1 3 1 6 0|1 0 0 0 0|5 0",
            "1 6 0 0 0|S 0 0 0 0|3 0", "1 3 1 6 0|1 0 2 0 0|5 0", "1 3 0 6 0|1 0 0 0 0|5 3", "1 4 0 6 0|1 0 0 0 0|5 3",
            "1 5 0 6 0|1 0 0 0 0|5 3", "1 3 0 6 0|S 0 0 0 0|5 3", "1 4 0 6 0|S 0 0 0 0|5 3", "1 3 2 6 0|0 0 0 0 0|5 0",
            "1 5 2 6 0|0 0 0 0 0|5 0", "1 4 2 6 0|0 0 0 0 0|5 0", "1 4 2 6 0|0 0 0 0 0|5 0", "1 3 2 6 0|1 0 0 0 0|5 0",
            "2 3 1 6 0|1 0 0 0 0|5 0", "2 3 1 6 0|0 0 1 0 0|5 0", "1 3 2 6 0|0 0 1 0 0|5 0", "1 3 2 6 0|S 0 0 0 0|5 0",
            "2 3 1 6 0|S 0 0 0 0|5 0", "1 3 2 6 7|0 0 0 0 0|0 0", "1 5 2 6 7|0 0 0 0 0|0 0", "1 3 2 6 7|1 0 0 0 0|0 0",
            "2 3 1 6 7|1 0 0 0 0|0 0", "2 4 1 6 7|0 0 0 0 0|0 0", "7 3 2 6 0|0 0 0 0 0|0 5", "2 3 7 6 0|0 0 0 0 0|0 5",
            "1 3 7 6 0|0 0 0 0 0|0 5", "7 3 1 6 0|0 0 0 0 0|0 5", "1 3 2 6 7|S 0 0 0 0|0 0", "2 3 1 6 7|S 0 0 0 0|0 0",
            "2 3 1 6 7|0 0 S 0 0|0 0", "1 3 2 6 7|0 0 S 0 0|0 0" };
        // There are forty layouts but thirty-eight templates, so layouts 38 and 39 stay default
        // SetObjects.
        Game2PControl.SetObject[] layouts = new Game2PControl.SetObject[40];
        for (int i = 0; i < layouts.Length; i++)
        {
            Game2PControl.SetObject layout = new Game2PControl.SetObject();
            layouts[i] = layout;
            // The empty layout is stored before this check, so every index holds an object.
            if (i >= templates.Length) continue;
            string[] parts = templates[i].Split('|');
            string[] cells = parts[0].Split(' ');
            string[] marks = parts[1].Split(' ');
            string[] slots = parts[2].Split(' ');
            for (int c = 0; c < 5; c++)
            {
                layout.spritesIndex[c] = int.Parse(cells[c]);
                layout.sqrIndex[c] = marks[c] == "S";
                // S sets the square flag and leaves the multiplier at 0. Any other mark must be a
                // number, or int.Parse throws a FormatException.
                layout.multiplyerIndex[c] = marks[c] == "S" ? 0 : int.Parse(marks[c]);
            }
            // The swap reads the original template strings, not the array being changed. Template
            // 17, 1 4 2 6 0, becomes 2 4 1 6 0 for player two.
            if (secondPlayer && (i == 17 || i == 18 || i == 29))
            {
                layout.spritesIndex[0] = int.Parse(cells[2]);
                layout.spritesIndex[2] = int.Parse(cells[0]);
            }
            layout.answerIndex = int.Parse(slots[0]);
            layout.addTextIndex = int.Parse(slots[1]);
        }
        return layouts;
    }

    /// <summary>The company panel's swap and tap-out panels, the button sound, the likes counter and the prefab grid.</summary>
    void BuildSmallComponents()
    {
        GameObject company = Obj("PanelCompany", PanelInt);
        // The swap component sits on its own back button, which runs BackBt. The panel it moves
        // starts at y = -3, and its inner panel starts inactive.
        PanelSwap swap = Btn("SwapBackBt", company).AddComponent<PanelSwap>();
        swap.GetComponent<Button>().onClick.AddListener(swap.BackBt);
        swap.Panel = Anim("SwapPanel", company).gameObject;
        swap.Panel.transform.position = new Vector3(0, -3, 0);
        swap.PanelInt = Obj("SwapPanelInner", company, false);

        // OutTapArea has no Button, so Tap reaches PanelOut through OnMouseUp.
        Obj("OutTapArea", company).AddComponent<PanelOut>().Panel = Anim("OutPanel", company).gameObject;

        // The sound button plays its clip through the AudioSource added beside it.
        GameObject sound = Btn("SoundBt", company);
        sound.AddComponent<AudioSource>();
        SoundPlayer player = sound.AddComponent<SoundPlayer>();
        player.sound = new AudioClip("Click");
        sound.GetComponent<Button>().onClick.AddListener(player.PlaySound);

        score counter = Obj("LikesCounter", company).AddComponent<score>();
        // The counter starts at 100 likes, and its label shows the same value.
        counter.likes = 100;
        counter.timer = Txt("LikesCounterText", counter.gameObject, "100");

        // The grid sits at the root, and none of its fields are set.
        Obj("Grid", null).AddComponent<Test1>();
    }

    GameObject Obj(string name, GameObject parent, bool active = true)
    {
        // Parenting happens before deactivation. A null parent leaves the object at the root.
        GameObject made = new GameObject(name);
        if (parent != null) made.transform.SetParent(parent.transform);
        if (!active) made.SetActive(false);
        // Names must be unique across the scene. Dictionary.Add throws an ArgumentException on a
        // repeated name, which would stop the build.
        Objects.Add(name, made);
        return made;
    }

    Animator Anim(string name, GameObject parent, bool active = true)
    {
        // An object with an Animator, created active or inactive as asked.
        return Obj(name, parent, active).AddComponent<Animator>();
    }

    Image Img(string name, GameObject parent, string sprite = null)
    {
        Image image = Obj(name, parent).AddComponent<Image>();
        // With no sprite name, the image keeps its default sprite.
        if (sprite != null) image.sprite = Spr(sprite);
        return image;
    }

    Text Txt(string name, GameObject parent, string text = "")
    {
        // A label whose starting text defaults to empty.
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button whose onClick runs the handlers in this order.</summary>
    GameObject Btn(string name, GameObject parent, params UnityAction[] onClick)
    {
        // The button's Image gets no sprite here. Callers that need one set it afterwards.
        GameObject button = Img(name, parent).gameObject;
        Button component = button.AddComponent<Button>();
        foreach (UnityAction handler in onClick) component.onClick.AddListener(handler);
        return button;
    }

    /// <summary>The placeholder sprite of that name; one object per name, as one asset.</summary>
    Sprite Spr(string name)
    {
        Sprite sprite;
        // A name seen for the first time creates and stores a new sprite, and any later call
        // returns that same object.
        if (!sprites.TryGetValue(name, out sprite)) sprites[name] = sprite = new Sprite(name);
        return sprite;
    }

    Sprite[] Sprs(params string[] names)
    {
        // Keeps the order of names, and a repeated name, such as None, yields the same sprite each
        // time.
        return Array.ConvertAll(names, Spr);
    }
}
