using UnityEngine;
using UnityEngine.SceneManagement;



public class RepelNormal : MonoBehaviour
{
    public float strength = 15f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Pushes only layer 9 objects, along this object's forward axis whatever the contact point.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        // if collision with an object in layer 9, repel the object according to this object's forward vector
        if (col.gameObject.layer == 9)
        {
            // The colliding object must have a Rigidbody.
            Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
            rb.AddForce(transform.forward * strength);
        }
        
    }
}
