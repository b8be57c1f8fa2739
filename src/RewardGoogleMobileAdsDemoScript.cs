/*
 * Keeps one persistent instance across scene loads, initializes Mobile Ads and loads a rewarded
 * video. It keeps a reward counter in PlayerPrefs "WatchVideo", which starts at 3 and rises by one
 * per reward. Each frame it writes the ad state to "isloadads": 0 when loaded, 2 when offline, 1
 * otherwise.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class RewardGoogleMobileAdsDemoScript : MonoBehaviour
{

    /// <summary>
    /// Static, so other code can reach the shared ad object without a reference to this component.
    /// </summary>
    public static RewardBasedVideoAd rewardBasedVideo;
    public int watchvideo;

    void Awake()
    {
        // A later load of this scene brings a copy; the first one keeps serving alone.
        if (FindObjectsOfType<RewardGoogleMobileAdsDemoScript>().Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        // Together with the duplicate check above, this keeps the ad handlers and state alive
        // across scene changes.
        DontDestroyOnLoad(this);
    }

    public void Start()
    {
        string appId = "ca-app-pub-0000000000000000~0000000000";
        MobileAds.Initialize(appId);

        // Get singleton reward based video ad reference.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

        RequestRewardBasedVideo();
       
        if (PlayerPrefs.HasKey("WatchVideo"))
        {
            watchvideo = PlayerPrefs.GetInt("WatchVideo");
        }
        else
        {
            PlayerPrefs.SetInt("WatchVideo", 3);
                watchvideo = PlayerPrefs.GetInt("WatchVideo");
        }
    }

    public void Update()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            PlayerPrefs.SetInt("isloadads", 0);
        }
        else if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PlayerPrefs.SetInt("isloadads", 2);
        }
        else
        {
            PlayerPrefs.SetInt("isloadads", 1);
        }
        // Re-reading each frame picks up changes other code makes to "WatchVideo".
        watchvideo = PlayerPrefs.GetInt("WatchVideo");
    }

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        AdRequest request = new AdRequest.Builder().Build();
        Debug.Log("requestrewardfun");
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {

            // Closing sets status 1 until the next Update re-evaluates it.
            PlayerPrefs.SetInt("isloadads", 1);
   
    }
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
                // This starts from the value Update last read, so a stored 3 is saved as 4.
                watchvideo++;
        PlayerPrefs.SetInt("WatchVideo", watchvideo);

        Debug.Log("watch video reward=" + PlayerPrefs.GetInt("WatchVideo"));
    }
    public void UserOptToWatchAd()
    {
        if (rewardBasedVideo == null)
        {
            return;
        }

        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            // A new ad is requested right after Show so another can load; if none is ready, one is
            // requested instead.
            RequestRewardBasedVideo();
        }
        else
            RequestRewardBasedVideo();
    }
}
