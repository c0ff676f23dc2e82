using UnityEngine;
using UnityEngine.SceneManagement;



public class CameraFollow : MonoBehaviour
{
    public float camera_lag_factor = 0.3f;
    public string tagName = "Player";
    GameObject[] balls;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Runs in step with physics so the camera follows ball motion without jitter.
    /// </summary>
    private void FixedUpdate()
    {
        // find all game objects with the configured tag
        balls = GameObject.FindGameObjectsWithTag(tagName);

        // calculate the average y pos of all balls
        float targetPos = 0.0f;

        if (balls.Length > 0)
        {
            foreach (GameObject ball in balls)
            {
                targetPos += ball.transform.position.y;
            }
            // Balls at y 2 and 6 give a target of 4.
            targetPos /= balls.Length;
        } else
        {
            // With no tagged objects the camera holds its current height.
            targetPos = transform.position.y;
        }
 
        // Lerp clamps the factor to 0..1. At 0.3 from y 0 toward 4: 1.2, then 2.04.
        float newPos = Mathf.Lerp(transform.position.y, targetPos, camera_lag_factor);

        // move the camera's y position towards the target, keeping x and z
        transform.position = new Vector3(transform.position.x, newPos, transform.position.z);
    }
}
