/*
 * Orbits the attached object around the world origin about Vector3.back at a speed that Start
 * picks from the active scene's name. In most levels it turns every frame. In Level5, Level6,
 * Level9 and Level12 through Level15, Update instead runs a cycle: RotateForSec turns the object
 * while Timer counts down from RotateTime, then RotatePause holds it still while PauseTime falls
 * to 4.5. The private Rotate flag carries the phase from frame to frame, and Pause is worked out
 * again from it at the top of each timed Update. The speed is a static field, so every instance
 * shares whatever value the last Start wrote.
 */
using UnityEngine;

public class rotate_over : MonoBehaviour
{
    /// <summary>
    /// Degrees per second. A scene that matches no branch in Start leaves the previous value in
    /// place.
    /// </summary>
    public static float angle;
    public float Timer;
    public float PauseTime;
    private bool Pause;
    public float RotateTime = 5f;
    private bool Rotate = true;
    
    
    public void Start()
    {
        // The scene name chooses the speed. For example, Level5 gives 55 degrees per second, about
        // 0.92 degrees per frame at 60 frames per second.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level1")
        {
            angle = 20;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level2")
        {
            angle = 25;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level3")
        {
            angle = 30;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level4")
        {
            angle = 35;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level5")
        {
            angle = 55;
            // Timed scenes start with both countdowns full at RotateTime.
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level6")
        {
            angle = 65;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level7" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level8" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level10")
        {
            angle = 65;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level9" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level12")
        {
            angle = 70;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level11")
        {
            angle = 75;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level13")
        {
            angle = 75;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level14")
        {
            angle = 80;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level15")
        {
            angle = 85;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
    }
   
    public void Update()
    {
        // These scenes must be the same ones whose Start branch fills Timer and PauseTime, or the
        // cycle runs on the inspector values.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level5" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level6" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level9" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level12" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level13" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level14" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level15")
        {
            transform.RotateAround(Vector3.zero, Vector3.back, angle * Time.deltaTime);
        }
        else
        {
            // Pause just mirrors the opposite of Rotate on each frame, so any Pause value written
            // inside RotatePause only lasts until the next Update.
            if (Rotate == true)
            {
                Pause = false;
            }
            else if (Rotate == false)
            {
                Pause = true;
            }

            if (Pause == false)
            {
                RotateForSec(ref Timer);
            }
            else
            {
                RotatePause();
            }
        }
    }

    
    /// <summary>
    /// The rest lasts while PauseTime drops from RotateTime to 4.5, about half a second with the
    /// default of 5. Then Rotate turns true and PauseTime is refilled for the next rest.
    /// </summary>
    void RotatePause ()
    {
        if (PauseTime > 4.5)
        {
            PauseTime -= Time.deltaTime;
        }
        else
        {
            Pause = false;
            Rotate = true;
            PauseTime = RotateTime;
        }
    }
    /// <summary>
    /// sec is Timer passed by reference, so both the decrement and the reset to RotateTime change
    /// Timer. With RotateTime 5 and angle 55, the object sweeps about 275 degrees. The first frame
    /// that finds sec at or below zero does not turn: it sets Rotate false and refills Timer, and
    /// the next Update enters RotatePause.
    /// </summary>
    void RotateForSec(ref float sec)
    {
        if(Rotate == true && sec > 0)
        {
            transform.RotateAround(Vector3.zero, Vector3.back, angle * Time.deltaTime);
            sec -= Time.deltaTime;
        }
        else
        {
            Rotate = false;
        }
        if(Rotate == false && sec <= 0)
        {
            Timer = RotateTime;
        }
    }
   

}
