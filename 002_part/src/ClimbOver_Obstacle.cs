/*
 * Entering a barricade-tagged trigger sets the shared animation state to 4 and moveSpeed to 1.
 * Leaving it restores state 1 but leaves the speed as it is.
 */
using UnityEngine;

public class ClimbOver_Obstacle : MonoBehaviour {

	public void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "barricade")
		{
				
		AnimationToDo.state = 4;
		
		ZombieAI_Main.moveSpeed = 1;
		
		}
		
	}
	
	public void OnTriggerExit(Collider other1)
	{
	
	if (other1.gameObject.tag == "barricade")
		{
		
		AnimationToDo.state = 1;	
		
		}
	
	
	}
	
	


}
