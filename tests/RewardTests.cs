/*
 * Checks the credit count WatchVideo and the flag isloadads as the menu's ads script works with
 * the stub ad SDK, which loads an ad only while online and pays out at once when it is shown.
 */
using UnityEngine;
using Xunit;

public class RewardTests : Game
{
    static void Watch()
    {
        Engine.FindObjectOfType<RewardGoogleMobileAdsDemoScript>().UserOptToWatchAd();
    }

    [Fact]
    public void WatchingALoadedAdAddsACreditAndSavesIt()
    {
        Assert.Equal(3, PlayerPrefs.GetInt("WatchVideo"));
        Assert.Equal(0, PlayerPrefs.GetInt("isloadads"));
        Watch();
        Assert.Equal(4, PlayerPrefs.GetInt("WatchVideo"));
        Assert.Equal(1, PlayerPrefs.GetInt("isloadads"));
        Engine.RunFrame(FrameLength);
        Assert.Equal(0, PlayerPrefs.GetInt("isloadads"));
        Watch();
        Assert.Equal(5, PlayerPrefs.GetInt("WatchVideo"));
    }

    [Fact]
    public void OfflineNoAdLoadsAndWatchingOnlyAsksForOne()
    {
        // Launch swaps in a fresh, unloaded ad instance, so any load asked for while offline
        // leaves it unloaded.
        Scenes.Launch();
        Application.internetReachability = NetworkReachability.NotReachable;
        Engine.RunFrame(FrameLength);
        Assert.Equal(2, PlayerPrefs.GetInt("isloadads"));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Engine.RunFrame(FrameLength);
        Assert.Equal(1, PlayerPrefs.GetInt("isloadads"));
        Watch();
        Engine.RunFrame(FrameLength);
        Assert.Equal(3, PlayerPrefs.GetInt("WatchVideo"));
        Assert.Equal(0, PlayerPrefs.GetInt("isloadads"));
    }

    [Fact]
    public void TheAdsScriptOutlivesTheLoadOfALevel()
    {
        // Loading Level1 removes every object not passed to DontDestroyOnLoad, so finding the
        // script afterwards shows that it was kept.
        Play(1);
        Watch();
        Assert.Equal(4, PlayerPrefs.GetInt("WatchVideo"));
    }
}
