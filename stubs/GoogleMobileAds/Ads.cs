// Stand-in for the Google Mobile Ads SDK (an ad service is not rebuilt here): requests load at
// once, since there is no network; a rewarded video shown stands for one watched to its end, and
// an interstitial shown prints one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }

            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        static int scene;
        bool loaded;

        public event EventHandler<Reward> OnAdRewarded;

        /// <summary>One shared instance per scene.</summary>
        public static RewardBasedVideoAd Instance
        {
            get
            {
                if (instance == null || scene != Engine.SceneNumber)
                {
                    instance = new RewardBasedVideoAd();
                    scene = Engine.SceneNumber;
                }
                return instance;
            }
        }

        public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        /// <summary>The video is watched to its end: it is unloaded and rewards once.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            if (OnAdRewarded != null) OnAdRewarded(this, new Reward { Type = "Rewind", Amount = 1 });
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[ad] interstitial shown");
        }

        /// <summary>Releases the ad: it can no longer be shown.</summary>
        public void Destroy() { loaded = false; }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
