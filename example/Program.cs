using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays Unity's part: launches the game, runs its frames, and passes on the player's taps and
/// waits, given in order as arguments: play, watch, offline, or a number of seconds to wait.
/// </summary>
public static class Program
{
    const float FrameLength = 1f / 50;

    public static void Main(string[] args)
    {
        Scenes.Launch();
        // The first frame shows the menu before the player can tap it.
        Engine.RunFrame(FrameLength);
        foreach (string step in args.Length > 0 ? args : new[] { "watch", "play", "3" })
        {
            if (step == "play")
            {
                Engine.FindObjectOfType<Playloader>()?.LoadLevel();
            }
            else if (step == "watch")
            {
                Engine.FindObjectOfType<RewardGoogleMobileAdsDemoScript>().UserOptToWatchAd();
            }
            else if (step == "offline")
            {
                Application.internetReachability = NetworkReachability.NotReachable;
            }
            else
            {
                for (int frame = (int)Math.Round(float.Parse(step, CultureInfo.InvariantCulture) / FrameLength); frame > 0; frame--)
                {
                    Engine.RunFrame(FrameLength);
                }
            }
            Console.WriteLine(step + ": " + Report());
        }
    }

    /// <summary>
    /// The angle of the object's position about the centre, in degrees.
    /// </summary>
    public static double Angle(MonoBehaviour turning)
    {
        return Math.Atan2(turning.transform.position.y, turning.transform.position.x) * 180 / Math.PI;
    }

    static string Report()
    {
        Playloader playloader = Engine.FindObjectOfType<Playloader>();
        string line = SceneManager.GetActiveScene().name
            + " Last_level=" + PlayerPrefs.GetInt("Last_level")
            + " WatchVideo=" + PlayerPrefs.GetInt("WatchVideo")
            + " isloadads=" + PlayerPrefs.GetInt("isloadads")
            + " loading screen=" + (playloader != null && playloader.PlayLoadingScreen.activeSelf);
        MonoBehaviour[] turning = { Engine.FindObjectOfType<rotate_balloonhelix>(), Engine.FindObjectOfType<rotate_over>(), Engine.FindObjectOfType<rotate_over2>(), Engine.FindObjectOfType<rotate_rev>() };
        foreach (MonoBehaviour behaviour in turning)
        {
            if (behaviour != null)
            {
                line += " " + behaviour.GetType().Name + "=" + Angle(behaviour).ToString("F1", CultureInfo.InvariantCulture);
            }
        }
        return line;
    }
}
