/*
 * Runs a two-player quiz match on one screen in three modes (race to a target score, most correct
 * answers within a time limit, or sudden death on the first mistake) and shows the result. A mode
 * button sets up the panel. The start button then has the Game2PControl component on Panel2P
 * generate questions, and each player's four answer buttons compare the chosen index with that
 * component's answerIndex1 or answerIndex2. Scores, mistake counts, the shared countdown and the
 * answered flags live in fields that the button handlers, the coroutines and Update all read and
 * write. Every match end adds followers to the Saves component on MainCamera, sets the winner and
 * loser coin sprites, plays the exit and win animations and starts the Ad coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class Game2P : MonoBehaviour {
    	/*Components*/
	private Image ImageComponent;

	/*Global Variables*/

	private int GameMode;		/*Modes: 1 - Race, 2 - Time, 3 - Kill*/
	/// <summary>
	/// Index 0 to 3 of the answer button player 1 last pressed. It is set by OnClickAnswerBt1p1..4
	/// just before CheckPlayer1, and the kill countdown of player 2 reads it later.
	/// </summary>
	private int Player1EnterIndex;
	private int Player2EnterIndex;
	/// <summary>
	/// Correct answers in race and time modes; time mode also subtracts one per wrong answer, never
	/// going below 0.
	/// </summary>
	private int Player1Score;
	private int Player2Score;
	/// <summary>
	/// Wrong answers in race mode. A value of 1 to 3 selects which ErrorBt1p marker turns red, and
	/// 3 ends the match.
	/// </summary>
	private int MistakesNum1p;
	private int MistakesNum2p;
	/// <summary>
	/// Loop counter kept as a field and shared by every loop in the class.
	/// </summary>
	private int i;
	/// <summary>
	/// Seconds left for the second player in kill mode. It is set to 5 when the first player
	/// answers correctly and is counted down by whichever waitForKill coroutine is running.
	/// </summary>
	private int timeUntilKill;
	/// <summary>
	/// Never read or written; the time-mode clock is GameTimeChange.
	/// </summary>
	private int Timer;
	/// <summary>
	/// Kill mode: set once player 1 has answered the current question. It is cleared when both
	/// players answered correctly and the next question is generated, and again when kill mode is
	/// chosen or the match restarts.
	/// </summary>
	private bool Answer1PExist;
	private bool Answer2PExist;
	/// <summary>
	/// True while the countdown started by player 1's correct kill-mode answer is running. Update
	/// uses it to show the countdown on player 2's text, and PauseBt and ContBt use it to know
	/// which coroutine to stop and restart.
	/// </summary>
	private bool isCoroutineKill1POn;
	private bool isCoroutineKill2POn;
    private string Score1PString;
    private string Score2PString;

    /// <summary>
    /// Help texts copied into ReferenceText by the matching OnClick mode handler.
    /// </summary>
    [Space(2)]
        [SerializeField] public string ReferenceRace = "Solve puzzles faster than your opponent";
        [SerializeField] public string ReferenceTime = "Solve more puzzles in the allotted time";
        [SerializeField] public string ReferenceKill = "Play up to the first mistake";

	[Header("Error GameObjects")]
	[Space(5)]
		[SerializeField] public GameObject[] ErrorBt1p = new GameObject[3];
		[SerializeField] public GameObject[] ErrorBt2p = new GameObject[3];


	/// <summary>
	/// Gates the per-frame score text refresh in Update. It becomes true once waitForStart2P has
	/// generated the first questions and false again on restart or on choosing a mode.
	/// </summary>
	private bool is2POn;

	


    /// <summary>
    /// Ad unit id passed to every InterstitialAd the Ad coroutine creates.
    /// </summary>
    const string Inter2PId = "ca-app-pub-0000000000000000/0000000000";
    InterstitialAd InterAd2P;

    /// <summary>
    /// A new interstitial is created and requested at the end of every match, after the previous
    /// one is destroyed. After a fixed 5.3 second wait it is shown only if it has finished loading;
    /// otherwise it is skipped for that match with no retry.
    /// </summary>
    IEnumerator Ad()
        {
            if (InterAd2P != null) InterAd2P.Destroy();
            InterAd2P = new InterstitialAd(Inter2PId);
            AdRequest request = new AdRequest.Builder().Build();
            InterAd2P.LoadAd(request);

            yield return new WaitForSeconds(5.3f);
            if (InterAd2P.IsLoaded())
            {
                InterAd2P.Show();
            }
        }

	/// <summary>
	/// Time-mode match length in seconds: 60, 120 or 300, set by the OnClick60s, OnClick2m and
	/// OnClick5m buttons.
	/// </summary>
	int GameTime = 60;
	/// <summary>
	/// Seconds remaining in time mode. It is copied from GameTime when the match starts and
	/// decremented once a second by TimerCoroutine, so pausing and restarting the coroutine resumes
	/// from this value.
	/// </summary>
	int GameTimeChange;
        /// <summary>
        /// Correct answers needed to win race mode (5, 10 or 15). It is also shown as the
        /// denominator of the race score.
        /// </summary>
        int GenNum = 5;

    [Header("AnswerButtons")]
        [SerializeField] public GameObject AnswerBt1p1;
        [SerializeField] public GameObject AnswerBt1p2;
        [SerializeField] public GameObject AnswerBt1p3;
        [SerializeField] public GameObject AnswerBt1p4;
        [SerializeField] public GameObject AnswerBt2p1;
        [SerializeField] public GameObject AnswerBt2p2;
        [SerializeField] public GameObject AnswerBt2p3;
        [SerializeField] public GameObject AnswerBt2p4;

    [Header("Buttons")]
    [Space(5)]
        [SerializeField] public GameObject Time60sBt;
        [SerializeField] public GameObject Time2mBt;
        [SerializeField] public GameObject Time5mBt;
        [Space(2)]
        [SerializeField] public GameObject Gen5Bt;
        [SerializeField] public GameObject Gen10Bt;
        [SerializeField] public GameObject Gen15Bt;

     [Header("Sprites")]
        [SerializeField] public Sprite Bt60s;
        [SerializeField] public Sprite Bt60sDark;
        [Space(1)]
        [SerializeField] public Sprite Bt2m;
        [SerializeField] public Sprite Bt2mDark;
        [Space(1)]
        [SerializeField] public Sprite Bt5m;
        [SerializeField] public Sprite Bt5mDark;
        [Space(2)]
        [SerializeField] public Sprite Bt5;
        [SerializeField] public Sprite Bt5Dark;
        [Space(1)]
        [SerializeField] public Sprite Bt10;
        [SerializeField] public Sprite Bt10Dark;
        [Space(1)]
        [SerializeField] public Sprite Bt15;
        [SerializeField] public Sprite Bt15Dark;
        [Space(2)]
        [SerializeField] public Sprite Follower5;
        [SerializeField] public Sprite Follower2;
        [SerializeField] public GameObject FolllowerPlus;
        [SerializeField] public Text ReferenceText;

    [Header("Pause")]
    [Space(5)]
        [SerializeField] public GameObject PausePanel;
        [SerializeField] public GameObject Player1OffPanel;
        [SerializeField] public GameObject Player2OffPanel;

    [Header("Texts")]
        [SerializeField] public Text Player1ScoreTxt;
        [SerializeField] public Text TimeScoreP1;
        [SerializeField] public Text Player2ScoreTxt;
        [SerializeField] public Text TimeScoreP2;
        [SerializeField] public GameObject TimeMaskP1;
        [SerializeField] public GameObject TimeMaskP2;
    
    [Header("Coins")]
        [SerializeField] public GameObject WinCoin1p;
        [SerializeField] public GameObject WinCoin2p;
        [SerializeField] public Sprite Win1;
        [SerializeField] public Sprite Win2;

    [Header("Promo GameMode Icons")]
        [SerializeField] public GameObject GameModeRace;
        [SerializeField] public GameObject GameModeTime;
        [SerializeField] public GameObject GameModeKill;

    [Header("Other")]
        [SerializeField] public Sprite MistakeRed;
        [SerializeField] public Sprite MistakeGrey;

        [SerializeField] public GameObject CanvasMain;
        [SerializeField] public GameObject MainCamera;
        [SerializeField] public GameObject PanelInt;
        [SerializeField] public GameObject Panel2P;
        [SerializeField] public GameObject Panel2PPromoHolder;      /*For Anim*/
        [SerializeField] public GameObject TriggerHolder;
        [SerializeField] public GameObject PanelWhiteHolder;
        [SerializeField] public GameObject PanelsOffHolder;
        [SerializeField] public GameObject Flash1P;
        [SerializeField] public GameObject Flash2P;

/// <summary>
/// Rewrites the score texts every frame while a match is running, so the texts always reflect the
/// current fields; outside a match the handlers clear them instead.
/// </summary>
public void Update() {
        if (is2POn) {
           // Race mode shows progress toward GenNum. For example, 3 correct out of 5 gives "3/5".
           if (GameMode == 1){
               Player1ScoreTxt.text = string.Empty + Player1Score + "/" + GenNum;
               Player2ScoreTxt.text = string.Empty + Player2Score + "/" + GenNum;
            }
           else if (GameMode == 2){
               // Both players share one clock. The seconds are not zero-padded, so 65 remaining
               // seconds shows as "1:5".
               Player1ScoreTxt.text = string.Empty + GameTimeChange / 60 + ":" + GameTimeChange % 60;
               Player2ScoreTxt.text = string.Empty + GameTimeChange / 60 + ":" + GameTimeChange % 60;
               TimeScoreP1.text = string.Empty + Player1Score;
               TimeScoreP2.text = string.Empty + Player2Score;
           }
           else{
               // In kill mode the countdown appears on the side of the player who still has to
               // answer. While player 1's countdown runs it is shown in Player2ScoreTxt, and the
               // other way round.
               if (isCoroutineKill1POn){
                   Player2ScoreTxt.text = string.Empty + timeUntilKill;

               
               }
               else{
                   Player2ScoreTxt.text = string.Empty;

               }
               if (isCoroutineKill2POn){
                   Player1ScoreTxt.text = string.Empty + timeUntilKill;
               }
               else{
                   Player1ScoreTxt.text = string.Empty;
               }
           } 
        }
    }

/// <summary>
/// Plays the restart animation and then resets the match in waitForReStart2P. The mode, difficulty,
/// GameTime and GenNum are kept, so the same setup can be started again.
/// </summary>
public void ReStart2PBt() {
Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("ReStart");
        StartCoroutine("waitForReStart2P");
    }

    /// <summary>
    /// The 0.2 s and 0.6 s waits line the state reset up with the white panel's Exit animation.
    /// is2POn is cleared first so that Update stops rewriting the texts that are emptied below.
    /// </summary>
    IEnumerator waitForReStart2P() {
        yield return new WaitForSeconds(0.2f);
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit");
        yield return new WaitForSeconds(0.6f);
        is2POn = false;
        // Only race mode uses the markers as a visible counter, so only race mode makes all three
        // visible again and greys them out.
        if (GameMode == 1) {
            for (i = 0; i < 3; i++) {
                ErrorBt1p[i].SetActive(true);
                ImageComponent = ErrorBt1p[i].GetComponent<Image>();
                ImageComponent.sprite = MistakeGrey;
            }
            for (i = 0; i < 3; i++) {
                ErrorBt2p[i].SetActive(true);
                ImageComponent = ErrorBt2p[i].GetComponent<Image>();
                ImageComponent.sprite = MistakeGrey;
            }
        }
        // Clearing the kill-mode answered flags lets the next question start a new countdown.
        Answer1PExist = false;
        Answer2PExist = false;
        Player1Score= 0;
       Player2Score = 0;
       MistakesNum1p = 0;
       MistakesNum2p = 0;

       Player1ScoreTxt.text = "";
       Player2ScoreTxt.text = "";
       TimeScoreP1.text = "";
       TimeScoreP2.text = "";
       TimeMaskP1.SetActive(false);
       TimeMaskP2.SetActive(false);

       
       // Returns the difficulty toggle to the animator state that matches the stored GameHard
       // value.
       if (Panel2P.GetComponent<Game2PControl>().GameHard)
       {
        TriggerHolder.GetComponent<Animator>().SetTrigger("Hard");
        }
    
        else
        {
        TriggerHolder.GetComponent<Animator>().SetTrigger("Normal");
        }
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("2PNormal");
        PanelWhiteHolder.GetComponent<Animator>().SetTrigger("Exit2");
        Debug.Log("is2POn = " + is2POn);
    }

 

    /// <summary>
    /// Stopping coroutines by name suspends the time clock or the running kill countdown. Their
    /// progress stays in GameTimeChange and timeUntilKill, which ContBt relies on to resume.
    /// </summary>
    public void PauseBt() {
        if (GameMode == 2) {
            // Stopping by string name only affects coroutines that were started with the same
            // string, which is how every coroutine in this class is started.
            StopCoroutine("TimerCoroutine");
        }
        if (GameMode == 3) {
            if (isCoroutineKill1POn) {
                StopCoroutine("waitForKill1P");
            }
            if (isCoroutineKill2POn) {
                StopCoroutine("waitForKill2P"); 
            }
        }
        PanelsOffHolder.GetComponent<Animator>().SetTrigger("PauseOn");
        PausePanel.SetActive(true);
    }

 

    /// <summary>
    /// Resumes the match by starting the stopped coroutines again from the start. The time clock
    /// continues from GameTimeChange and a kill countdown from timeUntilKill, but the fraction of
    /// the current second that had already elapsed before the pause is waited again.
    /// </summary>
    public void ContBt() {
        if (GameMode == 2) {
            StartCoroutine("TimerCoroutine");
        }
        if (GameMode == 3) {
            if (isCoroutineKill1POn) {
                StartCoroutine("waitForKill1P");
            }
            if (isCoroutineKill2POn) {
                StartCoroutine("waitForKill2P");
            }
        }
        PausePanel.SetActive(false);
        PanelsOffHolder.GetComponent<Animator>().SetTrigger("PauseOff");
    }

    /// <summary>
    /// Zeroes the scores right away and leaves the remaining setup to waitForStart2P, which runs
    /// after the start animation.
    /// </summary>
    public void StartBt2P() {
        Player1Score = 0;
        Player2Score = 0;
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Start");
        StartCoroutine("waitForStart2P");
        }
        
    /// <summary>
    /// Waits 1 s for the start animation, then prepares the questions and enables the answer
    /// buttons.
    /// </summary>
    IEnumerator waitForStart2P() {
        yield return new WaitForSeconds(1f);
        // Race and kill modes use one shared question that both players answer. Time mode gives
        // each player a separate question, so they play independently.
        if (GameMode == 1 || GameMode == 3) {
            Panel2P.GetComponent<Game2PControl>().GenerateSentence();
        }
        else {
            // The clock is reset here, at match start, so a GameTime chosen in the menu takes
            // effect.
            GameTimeChange = GameTime;
            Panel2P.GetComponent<Game2PControl>().GenerateSentence1P();
            Panel2P.GetComponent<Game2PControl>().GenerateSentence2P();
        }
        is2POn = true;
        if (GameMode == 2) {
            TimeMaskP1.SetActive(true);
            TimeMaskP2.SetActive(true);
        }
        if (Panel2P.GetComponent<Game2PControl>().GameHard) {
            TriggerHolder.GetComponent<Animator>().SetTrigger("StartHard");
        }
        else {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Start");
        }
        PanelsOffHolder.GetComponent<Animator>().SetTrigger("Start");
        // In time mode the clock starts 0.5 s after the panels animate in, and the answer buttons
        // below are enabled only after that wait.
        if (GameMode == 2) {
            yield return new WaitForSeconds(0.5f);
            StartCoroutine("TimerCoroutine");
        }
        // All eight buttons are enabled only once the questions exist, so no answer can be checked
        // against an index that has not been generated yet.
        AnswerBt1p1.GetComponent<Button>().interactable = true;
        AnswerBt1p2.GetComponent<Button>().interactable = true;
        AnswerBt1p3.GetComponent<Button>().interactable = true;
        AnswerBt1p4.GetComponent<Button>().interactable = true;
        AnswerBt2p1.GetComponent<Button>().interactable = true;
        AnswerBt2p2.GetComponent<Button>().interactable = true;
        AnswerBt2p3.GetComponent<Button>().interactable = true;
        AnswerBt2p4.GetComponent<Button>().interactable = true;
 
    }

    /// <summary>
    /// Switches the panel to time mode. It shows the length buttons, hides the target-count buttons
    /// and the mistake markers, and then opens the panel with the RedDoors2 animation.
    /// </summary>
    public void OnClickTimeGame() {
        is2POn = false;
        Panel2P.SetActive(true);
        ImageComponent = FolllowerPlus.GetComponent<Image>();
        ImageComponent.sprite = Follower5;
        TimeMaskP1.SetActive(false);
        TimeMaskP2.SetActive(false);
        GameModeTime.SetActive(true);
        GameModeRace.SetActive(false);
        GameModeKill.SetActive(false);
        Player1ScoreTxt.text = "";
        Player2ScoreTxt.text = "";
        
        // Markers are hidden because time mode only flashes the first marker on a wrong answer,
        // through Error1P or Error2P.
        for (i = 0; i < 3; i++) {
            ErrorBt1p[i].SetActive(false);
        }
        for (i = 0; i < 3; i++) {
            ErrorBt2p[i].SetActive(false);
        }
        ReferenceText.text = ReferenceTime;
        Time60sBt.SetActive(true);
        Time2mBt.SetActive(true);
        Time5mBt.SetActive(true);
        Gen5Bt.SetActive(false);
        Gen10Bt.SetActive(false);
        Gen15Bt.SetActive(false);
         // GameMode is what CheckPlayer1, CheckPlayer2, Update, PauseBt and ContBt branch on. 2
         // selects the per-player questions and the clock.
         GameMode = 2;
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("2PNormal");
        if (Panel2P.GetComponent<Game2PControl>().GameHard) {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Hard");
        }
        else {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Normal");
        }
        PanelInt.SetActive(false);
        CanvasMain.GetComponent<Animator>().SetTrigger("RedDoors2");
    }

    /// <summary>
    /// Switches the panel to race mode, resets both players' mistakes and scores, and shows the
    /// three grey mistake markers for each player together with the target-count buttons.
    /// </summary>
    public void OnClickRaceGame() {
        is2POn = false;
        Panel2P.SetActive(true);
        ImageComponent = FolllowerPlus.GetComponent<Image>();
        ImageComponent.sprite = Follower5;
        TimeMaskP1.SetActive(false);
        TimeMaskP2.SetActive(false);
        // The mistake counts must start at 0, because CheckPlayer1 and CheckPlayer2 index the
        // marker arrays with count minus one.
        MistakesNum1p = 0;
 		MistakesNum2p = 0;
        GameModeTime.SetActive(false);
        GameModeRace.SetActive(true);
        GameModeKill.SetActive(false);
        Player1ScoreTxt.text = "";
        Player2ScoreTxt.text = "";
        
         for (i = 0; i < 3; i++) {
            ErrorBt1p[i].SetActive(true);
            ImageComponent = ErrorBt1p[i].GetComponent<Image>();
            ImageComponent.sprite = MistakeGrey;
        }
        for (i = 0; i < 3; i++) {
            ErrorBt2p[i].SetActive(true);
            ImageComponent = ErrorBt2p[i].GetComponent<Image>();
            ImageComponent.sprite = MistakeGrey;
        }

        Player1Score = 0;
	    Player2Score = 0;
        ReferenceText.text = ReferenceRace;
        Time60sBt.SetActive(false);
        Time2mBt.SetActive(false);
        Time5mBt.SetActive(false);
        Gen5Bt.SetActive(true);
        Gen10Bt.SetActive(true);
        Gen15Bt.SetActive(true);
         GameMode = 1;
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("2PNormal");
        if (Panel2P.GetComponent<Game2PControl>().GameHard) {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Hard");
        }
        else {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Normal");
        }
        PanelInt.SetActive(false);
        CanvasMain.GetComponent<Animator>().SetTrigger("RedDoors2");
    }

    /// <summary>
    /// Switches the panel to kill mode. No length or target-count buttons are shown, and the
    /// answered flags are cleared so that the first answer of the next match starts a countdown.
    /// </summary>
    public void OnClickKillGame() {
        is2POn = false;
        Panel2P.SetActive(true);
        ImageComponent = FolllowerPlus.GetComponent<Image>();
        ImageComponent.sprite = Follower2;
        TimeMaskP1.SetActive(false);
        TimeMaskP2.SetActive(false);
        GameModeTime.SetActive(false);
        GameModeRace.SetActive(false);
        GameModeKill.SetActive(true);
        Player1ScoreTxt.text = "";
        Player2ScoreTxt.text = "";
        
        for (i = 0; i < 3; i++) {
            ErrorBt1p[i].SetActive(false);
        }
        for (i = 0; i < 3; i++) {
            ErrorBt2p[i].SetActive(false);
        }
        ReferenceText.text = ReferenceKill;
        Answer1PExist = false;
        Answer2PExist = false;
        Time60sBt.SetActive(false);
        Time2mBt.SetActive(false);
        Time5mBt.SetActive(false);
        Gen5Bt.SetActive(false);
        Gen10Bt.SetActive(false);
        Gen15Bt.SetActive(false);
         GameMode = 3;
        Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("2PNormal");
        if (Panel2P.GetComponent<Game2PControl>().GameHard) {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Hard");
        }
        else {
            TriggerHolder.GetComponent<Animator>().SetTrigger("Normal");
        }
        PanelInt.SetActive(false);
        CanvasMain.GetComponent<Animator>().SetTrigger("RedDoors2");
    }

    /// <summary>
    /// Toggles the GameHard flag stored on Game2PControl and plays the matching toggle animation.
    /// The flag is read again on start and restart to choose the animator trigger.
    /// </summary>
    public void OnClickTrigger() {
        if (Panel2P.GetComponent<Game2PControl>().GameHard == false) {
            TriggerHolder.GetComponent<Animator>().SetTrigger("ToHard");
            Panel2P.GetComponent<Game2PControl>().GameHard = true;
        }
        else {
            TriggerHolder.GetComponent<Animator>().SetTrigger("ToLight");
            Panel2P.GetComponent<Game2PControl>().GameHard = false;
        }
    }

    /// <summary>
    /// Selects a 60 s time match. The guard skips the sprite swaps when 60 is already chosen, and
    /// the chosen button gets its dark sprite while the other two get their normal ones. OnClick2m
    /// and OnClick5m work the same way with 120 and 300.
    /// </summary>
    public void OnClick60s() {
        if (GameTime != 60) {
            GameTime = 60;
            ImageComponent = Time60sBt.GetComponent<Image>();
            ImageComponent.sprite = Bt60sDark;
                   
            ImageComponent = Time2mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt2m;
                   
            ImageComponent = Time5mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt5m;
        }
    }

    public void OnClick2m() {
        if (GameTime != 120) {
            GameTime = 120;
            ImageComponent = Time2mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt2mDark;
                   
            ImageComponent = Time60sBt.GetComponent<Image>();
            ImageComponent.sprite = Bt60s;
                   
            ImageComponent = Time5mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt5m;
        }
    }

    public void OnClick5m() {
        
        if (GameTime != 300) {
            GameTime = 300;
            ImageComponent = Time60sBt.GetComponent<Image>();
            ImageComponent.sprite = Bt60s;
                    
            ImageComponent = Time2mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt2m;
                    
            ImageComponent = Time5mBt.GetComponent<Image>();
            ImageComponent.sprite = Bt5mDark;
        }
    }

    /// <summary>
    /// Selects a race target of 5 correct answers, using the same dark-sprite highlighting as the
    /// time buttons. OnClick10Gen and OnClick15Gen do the same for 10 and 15.
    /// </summary>
    public void OnClick5Gen() {
        if (GenNum != 5) {
            GenNum = 5;
            ImageComponent = Gen5Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt5Dark;
                    
            ImageComponent = Gen10Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt10;
                    
            ImageComponent = Gen15Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt15;
        }
    }

    public void OnClick10Gen() {
        if (GenNum != 10) {
            GenNum = 10;
            ImageComponent = Gen5Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt5;
                   
            ImageComponent = Gen10Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt10Dark;
                   
            ImageComponent = Gen15Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt15;
        }
    }

    public void OnClick15Gen() {
        if (GenNum != 15) {
            GenNum = 15;
            ImageComponent = Gen5Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt5;
                    
            ImageComponent = Gen10Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt10;
                    
            ImageComponent = Gen15Bt.GetComponent<Image>();
            ImageComponent.sprite = Bt15Dark;
        }
    }

    /// <summary>
    /// Each of the eight answer buttons records its position 0 to 3 and then runs the check for its
    /// player.
    /// </summary>
    public void OnClickAnswerBt1p1() {
        Player1EnterIndex = 0;
        CheckPlayer1();
    } 
    public void OnClickAnswerBt1p2() {
        Player1EnterIndex = 1;
        CheckPlayer1();
    } 
    public void OnClickAnswerBt1p3() {
        Player1EnterIndex = 2;
        CheckPlayer1();
    } 
    public void OnClickAnswerBt1p4() {
        Player1EnterIndex = 3;
        CheckPlayer1();
    } 

    public void OnClickAnswerBt2p1() {
        Player2EnterIndex = 0;
        CheckPlayer2();
    } 
    public void OnClickAnswerBt2p2() {
        Player2EnterIndex = 1;
        CheckPlayer2();
    } 
    public void OnClickAnswerBt2p3() {
        Player2EnterIndex = 2;
        CheckPlayer2();
    } 
    public void OnClickAnswerBt2p4() {
        Player2EnterIndex = 3;
        CheckPlayer2();
    } 

    /// <summary>
    /// Scores player 1's answer according to the mode. The buttons are disabled first so that
    /// repeated taps cannot score the same question twice.
    /// </summary>
    public void CheckPlayer1() {
    	// Race mode shares one question, so both players are locked out until it is scored and a
    	// new one is generated. The other modes lock out only player 1.
    	if (GameMode == 1) {
             AnswerBt1p1.GetComponent<Button>().interactable = false;
             AnswerBt1p2.GetComponent<Button>().interactable = false;
             AnswerBt1p3.GetComponent<Button>().interactable = false;
             AnswerBt1p4.GetComponent<Button>().interactable = false;
             AnswerBt2p1.GetComponent<Button>().interactable = false;
             AnswerBt2p2.GetComponent<Button>().interactable = false;
             AnswerBt2p3.GetComponent<Button>().interactable = false;
             AnswerBt2p4.GetComponent<Button>().interactable = false;            
         }
         else {
             AnswerBt1p1.GetComponent<Button>().interactable = false;
             AnswerBt1p2.GetComponent<Button>().interactable = false;
             AnswerBt1p3.GetComponent<Button>().interactable = false;
             AnswerBt1p4.GetComponent<Button>().interactable = false;
         }

    	if (GameMode == 1) {
    		if (Panel2P.GetComponent<Game2PControl>().answerIndex1 == Player1EnterIndex) {
    			Player1Score++;
                Flash1P.GetComponent<Animator>().SetTrigger("RightAnswer");
    			// Reaching GenNum correct answers ends the race. For example, with GenNum 5 the
    			// fifth correct answer awards 5 followers and gives player 1's coin Win1 and
    			// player 2's coin Win2.
    			if (Player1Score == GenNum) {
                    // Any finished race or time match adds 5 followers, whichever player wins;
                    // kill matches add 2.
                    MainCamera.GetComponent<Saves>().sv.Followers += 5;
    				ImageComponent = WinCoin1p.GetComponent<Image>();
        			ImageComponent.sprite = Win1;

     				ImageComponent = WinCoin2p.GetComponent<Image>();
        			ImageComponent.sprite = Win2;
        
        		 	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
    			}
    			else {
    				Panel2P.GetComponent<Game2PControl>().GenerateSentence();
    				AnswerBt1p1.GetComponent<Button>().interactable = true;
         			AnswerBt1p2.GetComponent<Button>().interactable = true;
         			AnswerBt1p3.GetComponent<Button>().interactable = true;
         			AnswerBt1p4.GetComponent<Button>().interactable = true;
         			AnswerBt2p1.GetComponent<Button>().interactable = true;
         			AnswerBt2p2.GetComponent<Button>().interactable = true;
         			AnswerBt2p3.GetComponent<Button>().interactable = true;
         			AnswerBt2p4.GetComponent<Button>().interactable = true;
    			}
    		}
    		else {
    			MistakesNum1p++;
    			// MistakesNum1p has just been incremented, so minus one gives marker index 0, 1 or
    			// 2 for the first, second or third mistake.
    			ImageComponent = ErrorBt1p[MistakesNum1p - 1].GetComponent<Image>();
        		ImageComponent.sprite = MistakeRed;
        		ErrorBt1p[MistakesNum1p - 1].GetComponent<Animator>().SetTrigger("Mistake");
    			// A third mistake loses the race, so the coins are swapped and player 2's coin
    			// gets Win1.
    			if (MistakesNum1p == 3) {
                    MainCamera.GetComponent<Saves>().sv.Followers += 5;
    				ImageComponent = WinCoin1p.GetComponent<Image>();
        			ImageComponent.sprite = Win2;

     				ImageComponent = WinCoin2p.GetComponent<Image>();
        			ImageComponent.sprite = Win1;
        
        		 	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
    			}
    			else {
    				Panel2P.GetComponent<Game2PControl>().GenerateSentence();
    				AnswerBt1p1.GetComponent<Button>().interactable = true;
         			AnswerBt1p2.GetComponent<Button>().interactable = true;
         			AnswerBt1p3.GetComponent<Button>().interactable = true;
         			AnswerBt1p4.GetComponent<Button>().interactable = true;
         			AnswerBt2p1.GetComponent<Button>().interactable = true;
         			AnswerBt2p2.GetComponent<Button>().interactable = true;
         			AnswerBt2p3.GetComponent<Button>().interactable = true;
         			AnswerBt2p4.GetComponent<Button>().interactable = true;
    			}
    		}
    	}

      	else if (GameMode == 2) {
      		// Time mode: a right answer adds 1 and a wrong one subtracts 1, floored at 0, with a
      		// short red flash. Only player 1 gets a new question and has buttons re-enabled, so
      		// player 2's question is left untouched.
      		if (Panel2P.GetComponent<Game2PControl>().answerIndex1 == Player1EnterIndex) {
    			Flash1P.GetComponent<Animator>().SetTrigger("RightAnswer");
    			Player1Score++;
    		}
    		else {
    			if (Player1Score > 0) {
    				Player1Score--;
    			}
    			StartCoroutine("Error1P");
    		}
    		// Only player 1's own question is regenerated, so player 2 can keep answering theirs
    		// at their own pace.
    		Panel2P.GetComponent<Game2PControl>().GenerateSentence1P();
    		AnswerBt1p1.GetComponent<Button>().interactable = true;
        	AnswerBt1p2.GetComponent<Button>().interactable = true;
        	AnswerBt1p3.GetComponent<Button>().interactable = true;
        	AnswerBt1p4.GetComponent<Button>().interactable = true;
      	}

      	else {
        	// Kill mode: the flag is set before the check so that a countdown already running for
        	// player 2 sees that player 1 has answered.
        	Answer1PExist = true; 
       		// If player 2 answered first, waitForKill2P judges this answer instead. It reads the
       		// flag after its current one-second wait, so the result can take up to a second to
       		// appear.
       		if (Answer2PExist == false) {
       			if (Panel2P.GetComponent<Game2PControl>().answerIndex1 == Player1EnterIndex) {
       				Flash1P.GetComponent<Animator>().SetTrigger("RightAnswer");
        			// A correct first answer gives player 2 five seconds to answer correctly. If
        			// they fail or run out of time, player 1 wins.
        			timeUntilKill = 5;
        			isCoroutineKill1POn = true;
        			StartCoroutine("waitForKill1P");
       			}
       			else {
       				// A wrong first answer loses the match immediately: player 2 wins and 2
       				// followers are added.
       				Debug.Log("AnswerMistake Enter");
       				StartCoroutine("Error1P");
       				MainCamera.GetComponent<Saves>().sv.Followers += 2;
                   	ImageComponent = WinCoin1p.GetComponent<Image>();
                    ImageComponent.sprite = Win2;

                    ImageComponent = WinCoin2p.GetComponent<Image>();
                    ImageComponent.sprite = Win1;
        
                  	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
       			}
    		}
    	}
    }	

    /// <summary>
    /// Runs after player 1's correct kill-mode answer and waits for player 2. It counts down
    /// timeUntilKill once a second until player 2 answers or the time reaches 0, and then settles
    /// the round or the match.
    /// </summary>
    IEnumerator waitForKill1P() {
       Debug.Log("CoroutineEnter");
       Debug.Log("timeUntilKill = " + timeUntilKill);
       // Answer2PExist is only checked between one-second waits. Starting from 5, a player who
       // never answers runs out after five waits.
       while (timeUntilKill > 0 && Answer2PExist == false) {
       		yield return new WaitForSeconds(1);
       		timeUntilKill --;
       }
       // Player 2 answered in time. A correct answer continues the match with a new shared
       // question and both flags cleared, while a wrong answer gives player 1 the win.
       if (Answer2PExist) {
       		if (Panel2P.GetComponent<Game2PControl>().answerIndex2 == Player2EnterIndex) {
                Flash2P.GetComponent<Animator>().SetTrigger("RightAnswer");
        		Panel2P.GetComponent<Game2PControl>().GenerateSentence();
        		Answer1PExist = false;
        		Answer2PExist = false;
	            AnswerBt1p1.GetComponent<Button>().interactable = true;
	         	AnswerBt1p2.GetComponent<Button>().interactable = true;
	         	AnswerBt1p3.GetComponent<Button>().interactable = true;
	         	AnswerBt1p4.GetComponent<Button>().interactable = true;
	         	AnswerBt2p1.GetComponent<Button>().interactable = true;
	         	AnswerBt2p2.GetComponent<Button>().interactable = true;
	         	AnswerBt2p3.GetComponent<Button>().interactable = true;
	         	AnswerBt2p4.GetComponent<Button>().interactable = true;
    		}
    		else {
    			MainCamera.GetComponent<Saves>().sv.Followers += 2;
    			ImageComponent = WinCoin1p.GetComponent<Image>();
       			ImageComponent.sprite = Win1;

     			ImageComponent = WinCoin2p.GetComponent<Image>();
     			ImageComponent.sprite = Win2;
        
        		Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                StartCoroutine("Ad");
    		}
      	}
      	else {
      		// The time ran out with no answer from player 2, so player 1 wins and 2 followers are
      		// added.
      		MainCamera.GetComponent<Saves>().sv.Followers += 2;
      		ImageComponent = WinCoin1p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;

     		ImageComponent = WinCoin2p.GetComponent<Image>();
        	ImageComponent.sprite = Win2;
        
        	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
            PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
            Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
            StartCoroutine("Ad");
      	}
       // Cleared on every outcome, so that Update stops showing the countdown and PauseBt and
       // ContBt leave this coroutine alone.
       isCoroutineKill1POn = false;
    }

    /// <summary>
    /// Mirror of CheckPlayer1 for player 2. It uses answerIndex2, Player2EnterIndex, the 2p markers
    /// and the 2P coroutines, and in every outcome it assigns the coin sprites the other way round.
    /// </summary>
    public void CheckPlayer2() {
    	if (GameMode == 1) {
             AnswerBt1p1.GetComponent<Button>().interactable = false;
             AnswerBt1p2.GetComponent<Button>().interactable = false;
             AnswerBt1p3.GetComponent<Button>().interactable = false;
             AnswerBt1p4.GetComponent<Button>().interactable = false;
             AnswerBt2p1.GetComponent<Button>().interactable = false;
             AnswerBt2p2.GetComponent<Button>().interactable = false;
             AnswerBt2p3.GetComponent<Button>().interactable = false;
             AnswerBt2p4.GetComponent<Button>().interactable = false;            
         }
         else {
             // Outside race mode only player 2's own buttons are locked, so player 1 keeps
             // playing.
             AnswerBt2p1.GetComponent<Button>().interactable = false;
             AnswerBt2p2.GetComponent<Button>().interactable = false;
             AnswerBt2p3.GetComponent<Button>().interactable = false;
             AnswerBt2p4.GetComponent<Button>().interactable = false;
         }

    	if (GameMode == 1) {
    		if (Panel2P.GetComponent<Game2PControl>().answerIndex2 == Player2EnterIndex) {
    			Player2Score++;
                Flash2P.GetComponent<Animator>().SetTrigger("RightAnswer");
    			// Player 2 reaching GenNum wins the race, so player 2's coin gets Win1 and player
    			// 1's coin gets Win2.
    			if (Player2Score == GenNum) {
                    MainCamera.GetComponent<Saves>().sv.Followers += 5;
    				ImageComponent = WinCoin1p.GetComponent<Image>();
        			ImageComponent.sprite = Win2;

     				ImageComponent = WinCoin2p.GetComponent<Image>();
        			ImageComponent.sprite = Win1;
        
        		 	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
    			}
    			else {
    				Panel2P.GetComponent<Game2PControl>().GenerateSentence();
    				AnswerBt1p1.GetComponent<Button>().interactable = true;
         			AnswerBt1p2.GetComponent<Button>().interactable = true;
         			AnswerBt1p3.GetComponent<Button>().interactable = true;
         			AnswerBt1p4.GetComponent<Button>().interactable = true;
         			AnswerBt2p1.GetComponent<Button>().interactable = true;
         			AnswerBt2p2.GetComponent<Button>().interactable = true;
         			AnswerBt2p3.GetComponent<Button>().interactable = true;
         			AnswerBt2p4.GetComponent<Button>().interactable = true;
    			}
    		}
    		else {
    			MistakesNum2p++;
    			// MistakesNum2p has just been incremented, so minus one gives marker index 0, 1 or
    			// 2.
    			ImageComponent = ErrorBt2p[MistakesNum2p- 1].GetComponent<Image>();
        		ImageComponent.sprite = MistakeRed;
        		ErrorBt2p[MistakesNum2p - 1].GetComponent<Animator>().SetTrigger("Mistake");
    			// A third mistake by player 2 hands the race to player 1.
    			if (MistakesNum2p == 3) {
                    MainCamera.GetComponent<Saves>().sv.Followers += 5;
    				ImageComponent = WinCoin1p.GetComponent<Image>();
        			ImageComponent.sprite = Win1;

     				ImageComponent = WinCoin2p.GetComponent<Image>();
        			ImageComponent.sprite = Win2;
        
        		 	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
    			}
    			else {
    				Panel2P.GetComponent<Game2PControl>().GenerateSentence();
    				AnswerBt1p1.GetComponent<Button>().interactable = true;
         			AnswerBt1p2.GetComponent<Button>().interactable = true;
         			AnswerBt1p3.GetComponent<Button>().interactable = true;
         			AnswerBt1p4.GetComponent<Button>().interactable = true;
         			AnswerBt2p1.GetComponent<Button>().interactable = true;
         			AnswerBt2p2.GetComponent<Button>().interactable = true;
         			AnswerBt2p3.GetComponent<Button>().interactable = true;
         			AnswerBt2p4.GetComponent<Button>().interactable = true;
    			}
    		}
    	}

      	else if (GameMode == 2) {
      		// Time-mode scoring for player 2, with the same plus one, minus one (floored at 0) and
      		// flash rules as player 1.
      		if (Panel2P.GetComponent<Game2PControl>().answerIndex2 == Player2EnterIndex) {
    			Flash2P.GetComponent<Animator>().SetTrigger("RightAnswer");
    			Player2Score++;
    		}
    		else {
    			if (Player2Score > 0) {
    				Player2Score--;
    			}
    			StartCoroutine("Error2P");
    		}
    		// Only player 2's question is regenerated, so player 1's question is left untouched.
    		Panel2P.GetComponent<Game2PControl>().GenerateSentence2P();
    		AnswerBt2p1.GetComponent<Button>().interactable = true;
        	AnswerBt2p2.GetComponent<Button>().interactable = true;
        	AnswerBt2p3.GetComponent<Button>().interactable = true;
        	AnswerBt2p4.GetComponent<Button>().interactable = true;
      	}

      	else {
        	// The flag is set before the check so that a running waitForKill1P can see that player
        	// 2 has answered.
        	Answer2PExist = true; 
       		// If player 1 answered first, waitForKill1P scores this answer after its current wait,
       		// and no second countdown is started.
       		if (Answer1PExist == false) {
       			if (Panel2P.GetComponent<Game2PControl>().answerIndex2 == Player2EnterIndex) {
       				Flash2P.GetComponent<Animator>().SetTrigger("RightAnswer");
        			timeUntilKill = 5;
        			isCoroutineKill2POn = true;
        			StartCoroutine("waitForKill2P");
       			}
       			else {
       				// A wrong first answer by player 2 ends the match in player 1's favour, with 2
       				// followers added.
       				StartCoroutine("Error2P");
       				MainCamera.GetComponent<Saves>().sv.Followers += 2;
                   	ImageComponent = WinCoin1p.GetComponent<Image>();
                    ImageComponent.sprite = Win1;

                    ImageComponent = WinCoin2p.GetComponent<Image>();
                    ImageComponent.sprite = Win2;
        
                  	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                    PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                    Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                    StartCoroutine("Ad");
       			}
    		}
    	}
    }	

    /// <summary>
    /// Mirror of waitForKill1P: waits up to timeUntilKill seconds for player 1 after player 2's
    /// correct answer and then settles the round or the match.
    /// </summary>
    IEnumerator waitForKill2P() {
       while (timeUntilKill > 0 && Answer1PExist == false) {
       		yield return new WaitForSeconds(1);
       		timeUntilKill --;
       }
       // Player 1 answered in time. A correct answer continues the match with a new question, and
       // a wrong one makes player 2 the winner.
       if (Answer1PExist) {
       		if (Panel2P.GetComponent<Game2PControl>().answerIndex1 == Player1EnterIndex) {
                Flash1P.GetComponent<Animator>().SetTrigger("RightAnswer");
        		Panel2P.GetComponent<Game2PControl>().GenerateSentence();
        		Answer1PExist = false;
        		Answer2PExist = false;
	            AnswerBt1p1.GetComponent<Button>().interactable = true;
	         	AnswerBt1p2.GetComponent<Button>().interactable = true;
	         	AnswerBt1p3.GetComponent<Button>().interactable = true;
	         	AnswerBt1p4.GetComponent<Button>().interactable = true;
	         	AnswerBt2p1.GetComponent<Button>().interactable = true;
	         	AnswerBt2p2.GetComponent<Button>().interactable = true;
	         	AnswerBt2p3.GetComponent<Button>().interactable = true;
	         	AnswerBt2p4.GetComponent<Button>().interactable = true;
    		}
    		else {
    			MainCamera.GetComponent<Saves>().sv.Followers += 2;
    			ImageComponent = WinCoin1p.GetComponent<Image>();
       			ImageComponent.sprite = Win2;

     			ImageComponent = WinCoin2p.GetComponent<Image>();
     			ImageComponent.sprite = Win1;
        
        		Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
                PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
                Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
                StartCoroutine("Ad");
    		}
      	}
      	else {
      		// Player 1 ran out of time, so player 2 wins.
      		MainCamera.GetComponent<Saves>().sv.Followers += 2;
      		ImageComponent = WinCoin1p.GetComponent<Image>();
        	ImageComponent.sprite = Win2;

     		ImageComponent = WinCoin2p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;
        
        	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
            PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
            Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
            StartCoroutine("Ad");
      	}
      	// Cleared on every outcome, for the same reasons as isCoroutineKill1POn.
      	isCoroutineKill2POn = false;
    }

    /// <summary>
    /// Briefly shows player 1's first marker in red for a wrong answer in time or kill mode, then
    /// hides it and greys it again. Race mode does not start this coroutine.
    /// </summary>
    IEnumerator Error1P() {
       ErrorBt1p[0].SetActive(true);
       ImageComponent = ErrorBt1p[0].GetComponent<Image>();
       ImageComponent.sprite = MistakeRed;
       // After 0.5 s the marker is hidden and reset to grey, so the next flash starts from the
       // same state.
       yield return new WaitForSeconds(0.5f);
       ErrorBt1p[0].SetActive(false);
       ImageComponent = ErrorBt1p[0].GetComponent<Image>();
       ImageComponent.sprite = MistakeGrey;
    }

    /// <summary>
    /// Same half-second red flash on player 2's first marker.
    /// </summary>
    IEnumerator Error2P() {
       ErrorBt2p[0].SetActive(true);
       ImageComponent = ErrorBt2p[0].GetComponent<Image>();
       ImageComponent.sprite = MistakeRed;
       yield return new WaitForSeconds(0.5f);
       ErrorBt2p[0].SetActive(false);
       ImageComponent = ErrorBt2p[0].GetComponent<Image>();
       ImageComponent.sprite = MistakeGrey;
    }

    /// <summary>
    /// Time-mode clock. It decrements GameTimeChange once a second, which Update shows as the
    /// clock, and when it reaches 0 it decides the winner by score.
    /// </summary>
    IEnumerator TimerCoroutine()
    {
    	// Each pass waits a full second before decrementing, so a 60 s match ends after 60 waits.
    	// Pausing stops the loop, and ContBt restarts it from the remaining value.
    	while (GameTimeChange > 0)
    	{
    		yield return new WaitForSeconds(1);
    		GameTimeChange--;
    	}

    	// A higher score wins. For example, 7 to 4 gives player 1's coin Win1 and player 2's coin
    	// Win2.
    	if (Player1Score > Player2Score)
    	{
    		MainCamera.GetComponent<Saves>().sv.Followers += 5;
    		ImageComponent = WinCoin1p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;
        	ImageComponent = WinCoin2p.GetComponent<Image>();
        	ImageComponent.sprite = Win2;
        	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
            PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
            Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
            StartCoroutine("Ad");
    	}

    	else if (Player2Score > Player1Score)
    	{
    		MainCamera.GetComponent<Saves>().sv.Followers += 5;
    		ImageComponent = WinCoin1p.GetComponent<Image>();
        	ImageComponent.sprite = Win2;
        	ImageComponent = WinCoin2p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;
        	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
            PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
            Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
            StartCoroutine("Ad");
    	}

    	else
    	{
            // On a tie both coins get Win1 and 5 followers are still added.
            MainCamera.GetComponent<Saves>().sv.Followers += 5;
    		ImageComponent = WinCoin1p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;
        	ImageComponent = WinCoin2p.GetComponent<Image>();
        	ImageComponent.sprite = Win1;
        	Panel2P.GetComponent<Game2PControl>().CleanAnswerTexts();
            PanelsOffHolder.GetComponent<Animator>().SetTrigger("Exit");
            Panel2PPromoHolder.GetComponent<Animator>().SetTrigger("Win");
            StartCoroutine("Ad");
    	}
    }

}
