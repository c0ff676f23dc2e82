using UnityEngine;


public class BallSpawner : MonoBehaviour
{
    public GameObject ball;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("delete"))
        {
            // The tag is the one CameraFollow tracks by default, so cleared balls stop steering
            // the camera.
            GameObject[] balls = GameObject.FindGameObjectsWithTag("Player");
            
            if (balls.Length > 0)
            {
                foreach (GameObject existingBall in balls)
                {
                    // Destroy is deferred to the end of the frame.
                    Destroy(existingBall);
                }
            }
        }
        // create a new ball when player input
        if (Input.GetKeyDown("space"))
        {
            // Runs after the delete check, so a ball made in the same frame survives the clear.
            CreateBall();
        }
    }

    GameObject CreateBall()
    {
        return Instantiate(ball, transform.position, Quaternion.identity);
    }
}
