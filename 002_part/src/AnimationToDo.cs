/*
 * Each frame, cross-fades to the clip for the shared static state: 1 Take 001, 2 Attack, 3 Fall1,
 * 4 ClimbOver_LowObstacle. Any other value leaves the current clip playing.
 */
using UnityEngine;

public class AnimationToDo : MonoBehaviour {

public static int state = 1;

public float state1;
	
	// Update is called once per frame
	public void Update () {
	
	if (state == 1)
	{
		animation.CrossFade("Take 001");
		
	}
	
	if (state == 2)
	{
		animation.CrossFade("Attack");
		
	}

	if (state == 3)
	{
		animation.CrossFade("Fall1");
		
	}
	
	if (state == 4)
	{
		animation.CrossFade("ClimbOver_LowObstacle");
		
	}
	
	}
}
