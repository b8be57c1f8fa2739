/*
 * Swings the attached object back and forth around the world origin in Level14 and Level15, and
 * turns it steadily about Vector3.back in any other scene. In the swinging scenes Update always
 * goes through RotateForSec. It turns toward Vector3.back while Timer is positive, then reverses
 * toward Vector3.forward while adding the elapsed time back into Timer. During the reverse,
 * RotatePause counts PauseTime down from RotateTime to 2.
 */
using UnityEngine;

public class rotate_rev : MonoBehaviour
{
    public static float anglerev;
    public float Timer;
    public float PauseTime;
    private bool Pause;
    public float RotateTime = 5f;
    private bool Rotate = true;
    

    public void Start()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level14")
        {
            anglerev = 80f;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
      
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Level15")
        {
            anglerev = 85;
            Timer = RotateTime;
            PauseTime = RotateTime;
        }
    }
   
    public void Update()
    {
        // Start assigns anglerev only for these two scenes, so in any other scene the speed is
        // whatever the static last held.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level14" &&
           UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Level15")
        {
            transform.RotateAround(Vector3.zero, Vector3.back, anglerev * Time.deltaTime);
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

            // Both branches call RotateForSec, which calls RotatePause itself during the reverse,
            // so the value of Pause does not change what happens.
            if (Pause == false)
            {
                RotateForSec(ref Timer);
            }
            else
            {
                RotateForSec(ref Timer);
            }
        }
    }   
    void RotatePause ()
    {
        if (PauseTime > 2)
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
    /// The first swing lasts RotateTime: 400 degrees at anglerev 80 with the default of 5. The
    /// reverse then runs about 3 seconds, until PauseTime drops to 2, and builds sec back up to
    /// about 3. Later swings in each direction therefore last about 3 seconds, roughly 240 degrees.
    /// Timer is refilled only if sec is still not positive after the increment.
    /// </summary>
    void RotateForSec(ref float sec)
    {
        if(Rotate == true && sec > 0)
        {
            transform.RotateAround(Vector3.zero, Vector3.back, anglerev * Time.deltaTime);
            sec -= Time.deltaTime;
        }
        else
        {
            Rotate = false;
            transform.RotateAround(Vector3.zero, Vector3.forward, anglerev * Time.deltaTime);
            sec += Time.deltaTime;
            RotatePause();
        }
        if(Rotate == false && sec <= 0)
        {
            Timer = RotateTime;
        }
    }
   

}
