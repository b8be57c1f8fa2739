using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The build's scenes, as Unity's build settings and scene files would hold them: the menu at
/// index 0, then Level1 to Level15, each filled with its objects when it loads.
/// </summary>
public static class Scenes
{
    static Scenes()
    {
        SceneManager.sceneLoaded += Fill;
    }

    /// <summary>
    /// Launches the game afresh and opens the menu.
    /// </summary>
    public static void Launch()
    {
        Engine.Launch(new[] { "Menu" }.Concat(Enumerable.Range(1, 15).Select(level => "Level" + level)).ToArray());
    }

    static void Fill(Scene scene)
    {
        if (scene.name == "Menu")
        {
            // A blank placeholder for the loading screen, hidden until Play is tapped.
            GameObject loadingScreen = new GameObject("LoadingScreen");
            loadingScreen.SetActive(false);
            new GameObject("Play").AddComponent<Playloader>().PlayLoadingScreen = loadingScreen;
            new GameObject("Ads").AddComponent<RewardGoogleMobileAdsDemoScript>();
        }
        else
        {
            // Off the centre, so that each turn about it shows.
            new GameObject("BalloonHelix").AddComponent<rotate_balloonhelix>().transform.position = new Vector3(1, 0, 0);
            new GameObject("Over").AddComponent<rotate_over>().transform.position = new Vector3(2, 0, 0);
            new GameObject("Over2").AddComponent<rotate_over2>().transform.position = new Vector3(3, 0, 0);
            new GameObject("Rev").AddComponent<rotate_rev>().transform.position = new Vector3(4, 0, 0);
        }
    }
}
