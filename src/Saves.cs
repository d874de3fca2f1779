/*
 * Keeps the player's progress in one JSON file and drives the level menu from it. Start reads the
 * file into sv, or builds and writes a new save with 60 entries per array. UnLock then repaints
 * the level buttons, hides reached chapter covers, recounts stars and fills the counters. A
 * rewarded video is requested next. Its reward handler either adds followers by tier and calls
 * UnLock again, or, when the rewind button started the video, calls RewindKeyBoard, and in both
 * cases requests the next video. sv is written back to the same path when the app pauses.
 */
using UnityEngine;
using System.IO;
using System;


using UnityEngine.UI;

using GoogleMobileAds.Api;


public class Saves : MonoBehaviour {



    /// <summary>
    /// When set, Start deletes the save before looking for it, so that run takes the new-save
    /// branch; File.Delete does not throw when the file is absent.
    /// </summary>
    [Header("Удалять данные при старте?")]
    public bool isDelete;
    [Header("on Android?")]
    public bool isAndroid;

    [Space(2)]
    public bool GodMod;

	[Space(5)]
	string path;

    [Header("All Levels Number")]
    public int AllLevelsNumber;


    /// <summary>
    /// Three star flags for one level; UnLock counts each true flag as one star, so a level gives 0
    /// to 3.
    /// </summary>
    [Serializable]
    public class Achivments
    {
        public bool star1;
        public bool star2;
        public bool star3;
    }

    [Serializable]
    public class LevelStatus {
        public bool isDone;
    }

    /// <summary>
    /// The whole progress state written to the file as JSON; achiv, status and FollowersLevelRecord
    /// are indexed by level and get 60 entries in a new save.
    /// </summary>
    public class Save
    {
        public Achivments[] achiv;
        public LevelStatus[] status;
        public int[] FollowersLevelRecord;
        public string PlayerName;
        public int Followers;
        public int Uploads;
        public int PlayerLevel;
        public int stars;
        // A new save keeps the English the game starts in (code 4), not Chinese (code 0).
        public int Language = 4;

    }


    /// <summary>
    /// Shared progress: SceneControl reads and writes it through GetComponent&lt;Saves&gt;().sv,
    /// and every method here works on it.
    /// </summary>
    public Save sv = new Save();

	[Header("Кнопки уровней")]
	public GameObject[] LevelButtons = new GameObject[60];

	/// <summary>
	/// Follower threshold per level index; UnLock walks this array's length and uses the same index
	/// into LevelButtons and sv.status, so both need at least as many entries.
	/// </summary>
	[Header("Followers для открытия уровня")]
	public int[] LevelButtonsUnLock = new int[60];

    /// <summary>
    /// Follower threshold per chapter, matched by index to Chapters; UnLock walks Chapters.Length,
    /// so this array needs at least that many entries.
    /// </summary>
    public int[] ChapterUnlock = new int[8];

    public GameObject[] Chapters = new GameObject[3];

    [Space(5)]
    [Header("Sprites")]
    public Sprite LevelUnclock;
    public Sprite LevelDone;

    [Header("Texts")]
    public Text FollowersAccount;
    public Text UploadsAccount;
    public Text StarsAccount;

    [Space(3)]
    public GameObject NotificationHolder;
    public GameObject LikesPanel;

    int FollowerPlusVideo;

    RewardBasedVideoAd VideoFollower;

    const string AdId = "YOUR_AD_UNIT_ID";

    bool isLoaded;

    /// <summary>
    /// Set by OnClickRewind or OnClickFollower just before a video is shown, and read when the
    /// reward arrives to choose what it grants.
    /// </summary>
    bool isRewind;

    Image ImageComponent;


    void Start () {
        
        Screen.fullScreen = true;
        if (isAndroid){
            path = Path.Combine(Application.persistentDataPath, "Save.json");
        }
        else{
		    path = Path.Combine(Application.dataPath, "Save.json");
        }

        if (isDelete){
            File.Delete(path);
        }

		if (File.Exists(path))
        {
            NotificationHolder.GetComponent<NotificationControl>().isFirstTime = false;
			sv = JsonUtility.FromJson<Save>(File.ReadAllText(path));

            // NameChangeStart and LanguageChangeStart read sv, so they must run after the file is
            // parsed.
            GetComponent<SceneControl>().NameChangeStart();

            Debug.Log("Language = " + sv.Language);

            LanguageChangeStart();


            UnLock();
            Debug.Log("File Exist; achiv Length: " + sv.achiv.Length);
		}
		else
		{
            NotificationHolder.GetComponent<NotificationControl>().isFirstTime = true;
			sv.Followers = 0;
            Debug.Log("sv.Followers: " + sv.Followers);
            sv.FollowersLevelRecord = new int[60];
			sv.achiv = new Achivments[60];
            sv.status = new LevelStatus[60];
			// Writing and reading back leaves sv with Achivments and LevelStatus objects in every
			// slot, because JsonUtility writes a default object for each null entry of a
			// serializable class; UnLock reads their fields.
			File.WriteAllText(path, JsonUtility.ToJson(sv));

			sv = JsonUtility.FromJson<Save>(File.ReadAllText(path));
			Debug.Log("achiv Length: " + sv.achiv.Length);

            UnLock();

		}

        // The SDK is initialized before the first LoadAd, and the reward handler is attached after
        // the request.
        MobileAds.Initialize("YOUR_ADMOB_APP_ID");

        this.VideoFollower = RewardBasedVideoAd.Instance;

        this.RequestVideo();

        this.VideoFollower.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

    }

    //Загрузка видео
    private void RequestVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        this.VideoFollower.LoadAd(request, AdId);
    }

    public void ShowVideo()
    {

        // The rewind flag reaches LevelKeyboardControl even when no video is loaded; in that case
        // nothing is shown and no reward follows.
        if (isRewind){
            LikesPanel.GetComponent<LevelKeyboardControl>().isRewind = true;
        }
        if (this.VideoFollower.IsLoaded())
        {
            this.VideoFollower.Show();
        }
    }

    public void OnClickRewind(){
        isRewind = true;
        ShowVideo();
    }
    public void OnClickFollower(){
        isRewind = false;
        ShowVideo();
    }


    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        // The reward grows with the current count, and a boundary value goes to the larger tier:
        // 230 becomes 250, 240 becomes 390, 2600 becomes 3600 and 15000 becomes 21000.
        if (!isRewind)
        {
            if (sv.Followers < 240)
            {
                sv.Followers += 20;
            }
            else if (sv.Followers >= 240 && sv.Followers < 2600)
            {
                sv.Followers += 150;
            }
            else if (sv.Followers >= 2600 && sv.Followers < 15000)
            {
                sv.Followers += 1000;
            }
            else
            {
                sv.Followers += 6000;
            }

            UnLock();

                
        }
        else
        {
            LikesPanel.GetComponent<LevelKeyboardControl>().RewindKeyBoard();
        }

        isLoaded = false;

        // Besides Start, this is the only place here that requests a new video.
        this.RequestVideo();
    }


    public void LanguageChangeStart(){

        // Codes 0 to 3 pick ChangeCh, ChangeJp, ChangeFr and ChangeRu; any other stored value,
        // negative ones included, falls through to ChangeEng.
        if (sv.Language == 0)
        {
            NotificationHolder.GetComponent<LanguageChange>().ChangeCh();
        }
        else if (sv.Language == 1)
        {
            NotificationHolder.GetComponent<LanguageChange>().ChangeJp();
        }
        else if (sv.Language == 2)
        {
            NotificationHolder.GetComponent<LanguageChange>().ChangeFr();
        }
        else if (sv.Language == 3)
        {
            NotificationHolder.GetComponent<LanguageChange>().ChangeRu();
        }
        else
        {
            NotificationHolder.GetComponent<LanguageChange>().ChangeEng();
        }
    }


    public void UnLock(){
        for (int i = 0; i < LevelButtonsUnLock.Length; i++)
        {
            // A done level always shows LevelDone, an open unfinished one shows LevelUnclock, and
            // a locked unfinished one keeps whatever sprite it already has.
            if (sv.Followers >= LevelButtonsUnLock[i] && !sv.status[i].isDone){
                ImageComponent = LevelButtons[i].GetComponent<Image>();
                ImageComponent.sprite = LevelUnclock;
            }
            else if (sv.status[i].isDone){
                ImageComponent = LevelButtons[i].GetComponent<Image>();
                ImageComponent.sprite = LevelDone;
            }
        }

        // A chapter cover is hidden once followers reach its threshold, and nothing here shows it
        // again if the count is lower.
        for (int i = 0; i < Chapters.Length; i++)
        {
            if (sv.Followers >= ChapterUnlock[i])
            {
                Chapters[i].SetActive(false);
            }
        }

        // Stars are recounted from achiv on each call rather than accumulated, so repeated calls
        // give the same total; with 60 levels the maximum is 180.
        sv.stars = 0;
        for (int i = 0; i < sv.achiv.Length; i++){
            if (sv.achiv[i].star1){
                sv.stars += 1;
            }
            if (sv.achiv[i].star2)
            {
                sv.stars += 1;
            }
            if (sv.achiv[i].star3)
            {
                sv.stars += 1;
            }
        }

        FollowersAccount.text = string.Empty + sv.Followers;
        UploadsAccount.text = string.Empty + sv.Uploads;
        StarsAccount.text = string.Empty + sv.stars;

        Debug.Log("Followers: " + sv.Followers);
        Debug.Log("Stars: " + sv.stars);

    }



    /// <summary>
    /// sv is written only when pause is true, so changes made since the last pause exist only in
    /// memory until the next one.
    /// </summary>
    void OnApplicationPause(bool pause) {
        if (pause) {
            File.WriteAllText(path, JsonUtility.ToJson(sv));
        }
    }




}
