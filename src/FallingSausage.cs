using UnityEngine;

public class FallingSausage : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Entering this state starts the fall animation and the camera zoom together.
        ManagerBase<GachaManager>.Instance.fallingSausage.SetTrigger("Fall");
        // The coroutine runs on GachaManager so it outlives this state behaviour.
        ManagerBase<GachaManager>.Instance.StartCoroutine(ManagerBase<GachaManager>.Instance.ZoomInAnim());
    }
}
