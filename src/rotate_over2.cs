/*
 * Orbits the attached object around the world origin about Vector3.back, using its own static
 * speed overangle2 set per scene in Start. Outside the timed scenes it turns every frame. In the
 * timed scenes, Update alternates two phases tracked by the private Rotate flag: RotateForSec
 * turns the object while Timer runs down from RotateTime, and RotatePause holds it still while
 * PauseTime falls to 4.5.
 */
using UnityEngine;

public class rotate_over2 : MonoBehaviour
{
    /// <summary>
    /// Shared static speed in degrees per second. Only Level10, Level11, Level12, Level13 and
    /// Level15 assign it.
    /// </summary>
    public static float overangle2;
    public float Timer;
    public float PauseTime;
    private bool Pause;
    public float RotateTime = 5f;
    private bool Rotate = true;
  
    public void Start()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level10")
        {
            overangle2 = 40f;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level11")
        {
            overangle2 = 85;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level12")
        {
            overangle2 = 75;
        }
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level13")
        {
            overangle2 = 75;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level15")
        {
            overangle2 = 85;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
    }
    // Update is called once per frame
    public void Update()
    {
        // Level12 is not in this list, so in Level12 this object turns continuously at 75 degrees
        // per second, while rotate_over in the same scene runs its timed cycle.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level5" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level6" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level9" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level13" && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level15")
        {
            transform.RotateAround(Vector3.zero, Vector3.back, overangle2 * Time.deltaTime);
        }
        else
        {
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
    /// The hold lasts from RotateTime down to 4.5, about half a second with the default, before
    /// rotation resumes and PauseTime is refilled.
    /// </summary>
    void RotatePause()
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
    /// Timer arrives here as sec, so resetting Timer after a finished run also refills sec. A run
    /// with RotateTime 5 at overangle2 85 sweeps about 425 degrees before the hold begins.
    /// </summary>
    void RotateForSec(ref float sec)
    {
        if (Rotate == true && sec > 0)
        {
            transform.RotateAround(Vector3.zero, Vector3.back, overangle2 * Time.deltaTime);
            sec -= Time.deltaTime;
        }
        else
        {
            Rotate = false;
        }
        if (Rotate == false && sec <= 0)
        {
            Timer = RotateTime;
        }
    }
}
