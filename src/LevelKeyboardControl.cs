/*
 * Runs one level where the player types a number while a likes counter drains. Digit buttons build
 * an answer string, and two Enter presses submit it. Update then calls Check once per submitted
 * answer. OnCLickStartBt and RewindKeyBoard start minus1, which either hands over to
 * NotificationControl (which later starts minus2) or starts minus2 directly. minus2 drains likes
 * until the answer is right or likes run out, then plays the win or loss animation. A win runs
 * WinCount, which updates saved followers, records and stars, then counts likes down into
 * followers. A loss runs waitForLoser. Flags such as isWin, AnswerExist and isCheck carry state
 * between these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class LevelKeyboardControl : MonoBehaviour
{
    /// <summary>
    /// Caps CharNumber, so every digit button ignores presses once the answer has this many
    /// characters.
    /// </summary>
    [Header("Максимальное количество символов для ввода ")]
    public int CharNumberMax;
    [Header("Спрайты кнопки ввод")]
    public Sprite EnterSprite;
    /// <summary>
    /// Shown after the first Enter press to mark the answer as armed; EnterSprite comes back after
    /// any digit, backspace or the confirming second press.
    /// </summary>
    public Sprite EnterSprite2;
    public GameObject ButtonEnter;
    [Header("Текст для ответа")]
    public Text textAnswer;
    [Header("Follower множитель")]
    public int FollowerMultiply;
    [Header("PanelSelectChapter")]
    public GameObject PanelSelectChapter;
    [Header("PanelLevel")]
    public GameObject PanelLevel;
    [Space(2)]
    public GameObject BackGround;
    public GameObject StoryPanel;
    [Space(5)]
    public GameObject CanvasMain;
    public GameObject NotificationsHolder;
    public GameObject LoadPanel;
    /// <summary>
    /// Kept equal to answer.Length by the digit buttons, backspace and the reset paths; backspace
    /// uses it as the index of the last character.
    /// </summary>
    private int CharNumber;
    private string answer = string.Empty;
    
    [Header("Stars")]
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star1anim;
    public GameObject star2anim;
    public GameObject star3anim;
    [Space(5)]
    [HideInInspector]
    public int answerParse;
    private Image ImageComponent;
    [HideInInspector]
    public bool isVideoKb;
    /// <summary>
    /// True while Enter is armed and EnterSprite2 is shown; the next Enter press submits, and any
    /// edit disarms it.
    /// </summary>
    bool isSprite;
    [HideInInspector]
    public bool isSkip;
    [HideInInspector]
    public bool isExit;
    [Space(5)]
    public GameObject PanelWhiteHolder;
    [Header("Main Camera")]
    public GameObject MainCamera;
    private bool ShowRecord;
    [HideInInspector]
    public bool isStart;
    private bool isWin;
    [HideInInspector]
    public bool isLevelOn;
    /// <summary>
    /// Stops Update from calling Check twice for one submission; Check clears it together with
    /// AnswerExist.
    /// </summary>
    private bool isCheck;
    [HideInInspector]
    public int globalLevelNumber;
    [HideInInspector]
    public int Followers;
    public Text score;
    [HideInInspector]
    public bool Restart;
    /// <summary>
    /// Likes when the level began. RewindKeyBoard restarts with half of it, and the third star
    /// needs at least half of it left at the win.
    /// </summary>
    private int LikesStart;
    public Text FollowersResult;
    public Text LikesResult;
    public Text Record;
    /// <summary>
    /// Set by any wrong answer and cleared only in OnCLickStartBt, so a rewind keeps it; a win with
    /// it set earns no second star.
    /// </summary>
    private bool isMistake;
    private const string InterId = "ca-app-pub-0000000000000000/0000000000";
    private InterstitialAd InterAd;
    [HideInInspector]
    public bool isRewind;
    public GameObject LikesPanel;
    [HideInInspector]
    public bool isUp;
    [HideInInspector]
    public bool AnswerExist;
    public Text MistakePriceText;
    public GameObject TextHolder;
    [Header("PanelChapter")]
    public GameObject[] PanelChapter = new GameObject[8];
    [HideInInspector]
    public int answerValue;
    [HideInInspector]
    public int Likes;
    [HideInInspector]
    public int MistakePrice;
    [HideInInspector]
    public int Minus;
    [HideInInspector]
    public float speed;
    public GameObject VideoBt;
    [HideInInspector]
    public bool isRestart;
    [HideInInspector]
    public float fill;
    public Image VideoBar;
    [HideInInspector]
    public bool isVideoLoopOn;
    [HideInInspector]
    public int LikesSaveWin;
    /// <summary>
    /// Likes carried toward the next follower during WinCount's countdown, seeded with the step
    /// size.
    /// </summary>
    [HideInInspector]
    public int untilFollowerMultiply;

    /// <summary>
    /// Resets the mistake flag and records the starting likes before the countdown. When
    /// notifications are queued (NotNum not zero), the load panel stays up until
    /// NotificationControl finishes them and starts minus2 itself.
    /// </summary>
    public void OnCLickStartBt()
    {    
        isMistake = false; 
        LikesStart = Likes;
        isLevelOn = true;
        if (NotificationsHolder.GetComponent <NotificationControl> ().NotNum != 0)
        {
            LoadPanel.SetActive(true);
        }
        StartCoroutine("minus1");
    }

    public void RewindKeyBoard()
    {
        // Integer division, so 401 starting likes give 200. LikesStart is not changed, so a second
        // rewind again gives 200.
        Likes = LikesStart / 2;
        StoryPanel.GetComponent<StoryControl>().RewindStory();
        isLevelOn = true;
        answer = string.Empty;
        CharNumber = 0;
        CanvasMain.GetComponent<Animator>().SetTrigger("Rewind");
        StartCoroutine("minus1");
    }

    /// <summary>
    /// Clears the win flag and the typed answer when leaving. The video background is turned off
    /// only if this level turned it on.
    /// </summary>
    public void OnClickLevels()
    {
        isExit = true;
        isWin = false;
        
        if (isVideoKb == true)
        {
            BackGround.GetComponent<Animator>().SetTrigger("Off");
        }
        answer = string.Empty;
        CharNumber = 0;
    }

    public void OnClickMenu()
    {
        isExit = true;
        
        if (isVideoKb == true)
        {
            BackGround.GetComponent<Animator>().SetTrigger("Off");
        }
        isWin = false;
        answer = string.Empty;
        CharNumber = 0;
    }

    public void OnClickSkip()
    {
        isSkip = true;
    }

    
    /// <summary>
    /// Adds a digit only while there is room, and disarms a pending Enter so the next press re-arms
    /// rather than submits. OnClick2 to OnClick0 differ only in the character.
    /// </summary>
    public void OnClick1()
    {
        if(CharNumber < CharNumberMax)
        {
            answer += "1";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick2()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "2";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick3()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "3";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick4()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "4";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick5()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "5";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick6()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "6";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick7()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "7";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick8()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "8";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick9()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "9";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    public void OnClick0()
    {
        if (CharNumber < CharNumberMax)
        {
            answer += "0";
            CharNumber++;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
    /// <summary>
    /// Disarms Enter even when the answer is empty, then removes the last character, so "123"
    /// becomes "12"; with CharNumber 0 nothing is removed.
    /// </summary>
    public void OnClickBackSpace()
    {
        ImageComponent = ButtonEnter.GetComponent<Image>();
        ImageComponent.sprite = EnterSprite;
        isSprite = false;
        if (CharNumber >= 1)
        {
            answer = answer.Remove(CharNumber - 1, 1);
            CharNumber--;
            ImageComponent = ButtonEnter.GetComponent<Image>();
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }
   
    /// <summary>
    /// Clears only the typed answer; likes and flags keep their values.
    /// </summary>
    public void OnCLickReStart()
    {
        Debug.Log("ReStart");
        answer = string.Empty;
        CharNumber = 0;
    }

    public void OnClickSlideUp()
    {
        if (isUp == false)
        {   
            LikesPanel.GetComponent<Animator>().SetTrigger("SlideUp");
            isUp = true;
        }
        else if (isUp == true)
        {
            LikesPanel.GetComponent<Animator>().SetTrigger("SlideDown");
            isUp = false;
        }
    }

    /// <summary>
    /// The first press arms the button and the second parses the answer. Empty text, or a number
    /// outside int range such as "99999999999", fails to parse and disarms the button with no
    /// penalty. A parsed value sets AnswerExist, which Update turns into exactly one Check call.
    /// </summary>
    public void OnClickEnter()
    {
        ImageComponent = ButtonEnter.GetComponent<Image>();
        if (isSprite == false)
        {
            ImageComponent.sprite = EnterSprite2;
            isSprite = true;
        }
        else if (isSprite == true)
        {
            if (!int.TryParse(answer, out answerParse))
            {
                ImageComponent.sprite = EnterSprite;
                isSprite = false;
                return;
            }
            Debug.Log("answerParse = " + answerParse);
            AnswerExist = true;
            Debug.Log("AnswerExist = " + AnswerExist);
            ImageComponent.sprite = EnterSprite;
            isSprite = false;
        }
    }

    /// <summary>
    /// Does nothing until a level is on. After a win the likes go to the result texts, and during
    /// play they go to the score.
    /// </summary>
    public void Update()
    {
        if (isLevelOn == true)
        {
            if (AnswerExist == true && isCheck == false)
            {
                isCheck = true;
                Check();
            }
            textAnswer.text = answer;
            if (isWin == true)
            {
                FollowersResult.text = string.Empty + Followers;
                LikesResult.text = string.Empty + Likes;
            }
            else
            {
                score.text = string.Empty + Likes;
            }
        }
    }

    /// <summary>
    /// A match sets isWin, which ends minus2's loop at its next step. A miss subtracts MistakePrice
    /// but never drops below zero: with Likes 30 and MistakePrice 50 it shows "-30" and sets Likes
    /// to 0, which ends minus2 as a loss.
    /// </summary>
    public void Check()
    {
        Debug.Log("CheckON");
        if (answerParse == answerValue)
        {
            isWin = true;
            AnswerExist = false;
            isCheck = false;
        }
        else
        {
            isMistake = true;
            if (Likes <= MistakePrice)
            {
                MistakePriceText.text = "-" + Likes;
                TextHolder.GetComponent<Animator>().SetTrigger("Mistake");
                Likes = 0;
            }
            else
            {
                MistakePriceText.text = "-" + MistakePrice;
                TextHolder.GetComponent<Animator>().SetTrigger("Mistake");
                Likes -= MistakePrice;
            }
            AnswerExist = false;
            isCheck = false;
        }
    }

    /// <summary>
    /// Waits three seconds before the drain. If notifications are pending, the drain starts from
    /// NotificationControl.Notification instead of here.
    /// </summary>
    IEnumerator minus1()
    {
        yield return new WaitForSeconds(3f);
        
        if (isVideoKb == true)
        {
            BackGround.GetComponent<Animator>().SetTrigger("Video");
        }
        
        if (NotificationsHolder.GetComponent<NotificationControl>().NotNum != 0)
        {
            NotificationsHolder.GetComponent<NotificationControl> ().NotificationShow();
        }
        else
        { 
            StartCoroutine("minus2");
        }
    }

    /// <summary>
    /// Each step subtracts Minus before waiting, so likes can end below zero, e.g. 5 minus 10 gives
    /// -5. The outcome follows isWin, not the final likes. WaitForSecondsRealtime ignores the time
    /// scale.
    /// </summary>
    IEnumerator minus2()
    {
        while(Likes > 0 && isWin == false)
        {
            Likes -= Minus;
            yield return new WaitForSecondsRealtime(speed);
        }
       
        // Both outcomes close the story panel (its button usable again), the video background and a
        // raised likes panel before the canvas animation plays.
        if (isWin == true)
        {
            Debug.Log("isStoryOn: " + StoryPanel.GetComponent<StoryControl>().isStoryOn);
            if (StoryPanel.GetComponent<StoryControl>().isStoryOn == true)
            {
                StoryPanel.GetComponent<StoryControl>().start = false;
                StoryPanel.GetComponent<StoryControl>().isStoryOn = false;
                StoryPanel.GetComponent<StoryControl>().StoryBt.GetComponent<Button>().interactable = true;
                StoryPanel.GetComponent<Animator>().SetTrigger("Off");
            }
            if (isVideoKb == true)
            {
                BackGround.GetComponent<Animator>().SetTrigger("Off");
            }
            if (isUp == true)
            {
                LikesPanel.GetComponent<Animator>().SetTrigger("SlideDown");
                isUp = false;
            }
            CanvasMain.GetComponent<Animator>().SetTrigger("Win");
            Debug.Log("Победа");
            StartCoroutine("WinCount");
        }
        else
        {
            Debug.Log("isStoryOn: " + StoryPanel.GetComponent<StoryControl>().isStoryOn);
            if (StoryPanel.GetComponent<StoryControl>().isStoryOn == true)
            {
                StoryPanel.GetComponent<StoryControl>().start = false;
                StoryPanel.GetComponent<StoryControl>().isStoryOn = false;
                StoryPanel.GetComponent<StoryControl>().StoryBt.GetComponent<Button>().interactable = true;
                StoryPanel.GetComponent<Animator>().SetTrigger("Off");
            }
            if (isVideoKb == true)
            {
                BackGround.GetComponent<Animator>().SetTrigger("Off");
            }
            Debug.Log("Loser Anim On");
            if (isUp == true)
            {
                LikesPanel.GetComponent<Animator>().SetTrigger("SlideDown");
                isUp = false;
            }
            CanvasMain.GetComponent<Animator>().SetTrigger("Loser");
            StartCoroutine("waitForLoser");
            Debug.Log("Поражение");
        }
    }

    /// <summary>
    /// Destroys any earlier interstitial and loads a new one. After 9.8 seconds it shows the ad
    /// only if it has loaded and no rewind video was started; a started rewind uses up isRewind
    /// here instead.
    /// </summary>
    IEnumerator waitForLoser()
    {
        if (InterAd != null) InterAd.Destroy();
        InterAd = new InterstitialAd(InterId);
        AdRequest request = new AdRequest.Builder().Build();
        InterAd.LoadAd(request);
        yield return new WaitForSeconds(9.8f);
        if (isRewind == false)
        {
            if (InterAd.IsLoaded())
            {
                InterAd.Show();
            }
        }
        else
        {
            isRewind = false;
        }
    }

    /// <summary>
    /// Loads an interstitial to show once the count ends. Saved status is indexed by
    /// globalLevelNumber-1, while FollowersLevelRecord and achiv use globalLevelNumber itself.
    /// </summary>
    IEnumerator WinCount()
    {
        if (InterAd != null) InterAd.Destroy();
        InterAd = new InterstitialAd(InterId);
        AdRequest request = new AdRequest.Builder().Build();
        InterAd.LoadAd(request);
        // Saved before the countdown below drains Likes to zero; the star check and the final
        // follower count both use it.
        LikesSaveWin = Likes;
        // On the first clear it adds Likes / FollowerMultiply followers, stores that as the level
        // record, counts an upload and marks the level done.
        if (MainCamera.GetComponent<Saves>().sv.status[globalLevelNumber-1].isDone == false)
        {
            MainCamera.GetComponent<Saves>().sv.Followers += Likes / FollowerMultiply;
            MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber] = Likes / FollowerMultiply;
            MainCamera.GetComponent<Saves>().sv.Uploads += 1;
            ShowRecord = true;
            Record.text = string.Empty;
            Debug.Log("Uploads: " + MainCamera.GetComponent<Saves>().sv.Uploads);
            MainCamera.GetComponent<Saves>().sv.status[globalLevelNumber-1].isDone = true;
        }
        else
        {
            // On a replay it shows the old record and adds only the improvement. For example, with
            // record 30, Likes 500 and FollowerMultiply 10, the result is 50, so it adds 20
            // followers and stores 50. A lower result changes nothing.
            ShowRecord = false;
            Record.text = string.Empty + MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber];
            if (MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber] < Likes / FollowerMultiply)
            {
                MainCamera.GetComponent<Saves>().sv.Followers += (Likes / FollowerMultiply) - MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber];
                MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber] = Likes / FollowerMultiply;
                Debug.Log("FollowersRecordsUpdate");
            }
        }
        // Stars saved on a win: the first always, the second only with no wrong answer, the third
        // only when at least half the starting likes remain.
        MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star1 = true;
       if (isMistake == false)
       {
           MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star2 = true;
       }
       
       if (LikesSaveWin >= LikesStart / 2)
       {
           MainCamera.GetComponent<Saves>().sv.achiv[globalLevelNumber].star3 = true;
       }
       
        yield return new WaitForSeconds(3f);
        // A star already visible is not animated again. Each new star appears 0.4 seconds after
        // its animation starts.
        if (star1.activeInHierarchy == false)
        {
            star1anim.GetComponent<Animator>().SetTrigger("StarOn");
            yield return new WaitForSeconds(0.4f);
            star1.SetActive(true);
        }
        if (star2.activeInHierarchy == false && isMistake == false)
        {
            star2anim.GetComponent<Animator>().SetTrigger("StarOn");
            yield return new WaitForSeconds(0.4f);
            star2.SetActive(true);
        }
        // The star shown here uses the saved rule: half the starting likes, e.g. start 500 needs
        // 250 left.
        if (star3.activeInHierarchy == false && LikesSaveWin >= LikesStart / 2)
        {
            star3anim.GetComponent<Animator>().SetTrigger("StarOn");
            yield return new WaitForSeconds(0.4f);
            star3.SetActive(true);
        }
        // Sets the step so the countdown takes about 200 steps: 1000 likes give a step of 5, and
        // anything below 200 steps by 1.
        int minusF = 1;
        int rest = 0;
        if (Likes >= 200)
        {
            minusF = Likes / 200;
        }
        else
        {
            minusF = 1;
        }
        untilFollowerMultiply = minusF;
        while (Likes > 0 && isSkip == false)
        {
           
            if (Likes > minusF)
            {
                Likes -= minusF;
            }
            else
            {
                Likes = 0;
            }

                   
            // With a step at least FollowerMultiply, each step converts step plus remainder: step
            // 25 and multiply 10 give 2 followers with 5 left, then 3 with 0 left. With smaller
            // steps, the running sum adds one follower once it reaches the multiply, then keeps
            // the excess.
            if (minusF >= FollowerMultiply)
            {
                untilFollowerMultiply = minusF + rest;
                Followers += untilFollowerMultiply / FollowerMultiply;
                rest = untilFollowerMultiply % FollowerMultiply;
            }
            else if(untilFollowerMultiply >= FollowerMultiply)
            {
                untilFollowerMultiply += minusF;
                Followers += 1;
                untilFollowerMultiply -= FollowerMultiply;
            }
            else 
            {
                untilFollowerMultiply += minusF;
            }
            // Steps every 0.01 seconds; isSkip ends the count early with likes left over.
            yield return new WaitForSeconds(0.01f);
        }
        // On a first clear the record text was emptied earlier, and now shows the new record.
        if (ShowRecord == true)
        {
            Record.text = string.Empty + MainCamera.GetComponent<Saves>().sv.FollowersLevelRecord[globalLevelNumber];
        }
        CanvasMain.GetComponent<Animator>().SetTrigger("SkipChange");
        if (InterAd.IsLoaded())
        {
            InterAd.Show();
        }

        // Replaces the animated total with the exact value, e.g. 505 likes with multiply 10 give
        // 50, whether the count ended or was skipped.
        Followers = LikesSaveWin / FollowerMultiply;
        Debug.Log("Followers after count = " + Followers);
        Likes = 0;
    }
}
