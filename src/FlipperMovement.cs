/*
 * Swings a hinged flipper by rebuilding its joint spring every frame, targeting the pressed angle
 * while the named axis reads exactly 1, else the rest angle.
 */
using UnityEngine;


public class FlipperMovement : MonoBehaviour
{
    public float restPosition;
    public float pressedPosition = 45f;
    public float hitStrength = 10000f;
    public float flipperDamper = 150f;
    public string inputName;
    HingeJoint hinge;

    // Start is called before the first frame update
    void Start()
    {
        hinge = GetComponent<HingeJoint>();
        hinge.useSpring = true;
    }

    // Update is called once per frame
    void Update()
    {
        JointSpring spring = new JointSpring();
        spring.spring = hitStrength;
        spring.damper = flipperDamper;

        if(Input.GetAxis(inputName) == 1)
        {
            spring.targetPosition = pressedPosition;
        } else
        {
            spring.targetPosition = restPosition;
        }
        // JointSpring is a struct, so changes only reach the hinge when the whole value is
        // assigned back.
        hinge.spring = spring;
        hinge.useLimits = true;
    }
}
