using UnityEngine;
using UnityEngine.SceneManagement;



public class RepelRadial : MonoBehaviour
{
    public float strength = 15f;
    Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void OnCollisionEnter(Collision col)
    {
        // if collision with an object in layer 9, push the object and light up this bumper
        if (col.gameObject.layer == 9)
        {
            Rigidbody rb = col.gameObject.GetComponent<Rigidbody>();
            // Force grows with centre distance: 0.5 units apart at strength 15 gives magnitude
            // 7.5.
            rb.AddForce((col.gameObject.transform.position - transform.position) * strength);
        
            // Stays true until LightOff clears it when the state exits.
            animator.SetBool("LightUp", true);
        }
        
    }
}
