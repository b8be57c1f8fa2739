using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install: no saved preferences, the game launched anew on the
/// example's scenes and its first frame run.
/// </summary>
public abstract class Game
{
    protected const float FrameLength = 1f / 64;

    protected Game()
    {
        PlayerPrefs.DeleteAll();
        Scenes.Launch();
        Engine.RunFrame(FrameLength);
    }

    /// <summary>
    /// Taps Play with the level saved, and runs the frame that loads it.
    /// </summary>
    protected static void Play(int level)
    {
        PlayerPrefs.SetInt("Last_level", level);
        Engine.FindObjectOfType<Playloader>().LoadLevel();
        Engine.RunFrame(FrameLength);
    }

    /// <summary>
    /// Degrees that the object of type T turns about the centre in the seconds given, counter-
    /// clockwise positive.
    /// </summary>
    protected static double Turned<T>(float seconds) where T : MonoBehaviour
    {
        T turning = Engine.FindObjectOfType<T>();
        double turned = 0;
        for (int frame = 0; frame < seconds / FrameLength; frame++)
        {
            double before = Program.Angle(turning);
            Engine.RunFrame(FrameLength);
            turned += (Program.Angle(turning) - before + 540) % 360 - 180;
        }
        return turned;
    }
}
