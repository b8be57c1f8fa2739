// Stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt here: no network and no
// real ads. An ad loads whenever the phone is online and, when shown, plays at once to its end.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class Reward : EventArgs
    {
    }

    public class RewardBasedVideoAd
    {
        bool loaded;

        public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();

        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public bool IsLoaded()
        {
            return loaded;
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                loaded = true;
            }
        }

        /// <summary>
        /// Plays a loaded ad to its end: the viewer is rewarded, then the ad closes.
        /// </summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                OnAdRewarded?.Invoke(this, new Reward());
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
