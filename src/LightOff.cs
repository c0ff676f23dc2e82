using UnityEngine;


public class LightOff : StateMachineBehaviour
{
    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
         // Clears the flag RepelRadial sets on a hit, so the bumper can light up again.
         animator.SetBool("LightUp", false);
    }
}
