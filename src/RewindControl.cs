/*
 * Loads and shows a rewarded video. A reward of type "Rewind" restarts the lost level through
 * LevelKeyboardControl.RewindKeyBoard and loads the next video. ShowVideo sets isRewind before
 * checking for a loaded video, so the loss coroutine skips its interstitial even if nothing is
 * shown.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class RewindControl : MonoBehaviour
{
    private RewardBasedVideoAd VideoRewind;
    private const string AdId = "ca-app-pub-0000000000000000/0000000000";

    public GameObject LikesPanel;

    void Start()
    {

        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
        VideoRewind = RewardBasedVideoAd.Instance;
        // Subscribes once to the shared instance's reward event; RequestVideo must load an ad
        // before ShowVideo can show one.
        VideoRewind.OnAdRewarded += HandleRewardBasedVideoRewarded2;
    }
    

    public void RequestVideo()
    {
        AdRequest request = new AdRequest.Builder().AddTestDevice("SIMULATOR")
            .AddTestDevice("TEST_DEVICE_ID")
            .Build();
        VideoRewind.LoadAd(request, AdId);
    }

    public void ShowVideo()
    {
        LikesPanel.GetComponent<LevelKeyboardControl>().isRewind = true;
        if (VideoRewind.IsLoaded())
        {
            VideoRewind.Show();
        }
    }

    public void HandleRewardBasedVideoRewarded2(object sender, Reward args)
    {
        // Rewards of any other type are ignored.
        if (args.Type == "Rewind")
        {
            LikesPanel.GetComponent<LevelKeyboardControl>().RewindKeyBoard();
            RequestVideo();
        }
    }
    
}
