using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayloaderTests : Game
{
    [Fact]
    public void FirstStartSeedsLevelOneAndLaterStartsKeepTheSavedLevel()
    {
        Assert.Equal(1, PlayerPrefs.GetInt("Last_level"));
        PlayerPrefs.SetInt("Last_level", 7);
        // A relaunch keeps PlayerPrefs, so the first frame on the new menu must leave the saved 7
        // alone.
        Scenes.Launch();
        Engine.RunFrame(FrameLength);
        Assert.Equal(7, PlayerPrefs.GetInt("Last_level"));
    }

    [Fact]
    public void PlayShowsTheLoadingScreenAndLoadsTheSavedLevel()
    {
        PlayerPrefs.SetInt("Last_level", 3);
        Playloader playloader = Engine.FindObjectOfType<Playloader>();
        playloader.LoadLevel();
        Assert.True(playloader.PlayLoadingScreen.activeSelf);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // The async load ends only at the close of this frame, and the menu's objects go with it.
        Engine.RunFrame(FrameLength);
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
        Assert.Null(Engine.FindObjectOfType<Playloader>());
    }

    [Fact]
    public void ASavedSixteenRestartsAtLevelOne()
    {
        // Only Level1 to Level15 exist, so 16 is past the end.
        Play(16);
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Assert.Equal(1, PlayerPrefs.GetInt("Last_level"));
    }
}
