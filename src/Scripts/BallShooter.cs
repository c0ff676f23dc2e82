using UnityEngine;


public class BallShooter : MonoBehaviour {

    public GameObject bullet;
    public float force = 100f;

    // Use this for initialization
    void Start()
    {
        // match local gravity to real-world gravity
        Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // if jump, spawn a bullet
        if (Input.GetKeyDown("space"))
        {
            // Physics.gravity in Start is global and applies to every rigidbody, not just bullets.
            GameObject clone = Instantiate(bullet, transform.position, Quaternion.identity);
            // The bullet prefab must carry a Rigidbody; the push is along -z.
            clone.GetComponent<Rigidbody>().AddForce(new Vector3(0.0f, 0.0f, -1.0f) * force);
        }
    }
}
