using UnityEngine;

public class GachaAnimEnd : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
		// Only logs that the state was entered.
		Debug.LogWarning("animEnd");
    }
}
