/*
 * Mirrors the named input axis into the Animator's FlipActive flag every frame.
 */
using UnityEngine;


public class FlipperController : MonoBehaviour
{
    public string inputName;
    Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        // Only an axis value of exactly 1 sets the flag; partial values count as released.
        if(Input.GetAxis(inputName) == 1)
        {
            animator.SetBool("FlipActive", true);
        }
        else
        {
            animator.SetBool("FlipActive", false);
        }
    }
}
