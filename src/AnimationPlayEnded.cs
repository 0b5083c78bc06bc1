/*
 * Finds the StartButton on the Canvas-tagged object on state entry and calls its OnAnimationEnded
 * on state exit.
 */
using UnityEngine;

public class AnimationPlayEnded : StateMachineBehaviour {

	private StartButton _SB;

	public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		_SB = GameObject.FindGameObjectWithTag ("Canvas").GetComponent<StartButton> ();

	}

	public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		_SB.OnAnimationEnded ();
	}
}
