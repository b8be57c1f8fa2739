using UnityEngine;

public class rotate_balloonhelix : MonoBehaviour
{
    public static float balloonangle;
    // Start is called before the first frame update
    public void Start()
    {
        // 55 degrees per second, turning the opposite way to the obstacles, which rotate about
        // Vector3.back.
        balloonangle = 55;
    }

    // Update is called once per frame
    public void Update()
    {
        transform.RotateAround(Vector3.zero, Vector3.forward, balloonangle * Time.deltaTime);
    }
}
