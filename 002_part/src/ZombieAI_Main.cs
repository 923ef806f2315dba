/*
 * Turns myTransform toward the target and moves it forward at the static moveSpeed. Because
 * moveSpeed is static, every instance moves at the same value, and the Player triggers here change
 * it for all of them.
 */
using UnityEngine;

public class ZombieAI_Main : MonoBehaviour {

public Transform target;


public Transform myTransform;

public float rotationSpeed;

public static int moveSpeed = 1;


	
	
	// Update is called once per frame
	public void Update () 
	
	{
	
	Vector3 targetDir = target.position - myTransform.position;
	// Zeroing the height makes the turn a yaw only, so a target above or below does not tilt the
	// body.
	targetDir.y = 0;
	// Slerp moves a fraction rotationSpeed × deltaTime of the way toward the target rotation each
	// frame. A fraction of 1 or more snaps straight to it.
	myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
	myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

	}
		
		public void OnTriggerEnter(Collider other)
		{

		if(other.gameObject.tag == "Player")
		{
			AnimationToDo.state = 2;
			moveSpeed = 0;
			
		}
			
		}
		
		
		/// <summary>
		/// Leaving the Player trigger resumes walking at 3, not at the starting value of 1.
		/// </summary>
		public void OnTriggerExit(Collider other1)
		{

		if(other1.gameObject.tag == "Player")
		{
			AnimationToDo.state = 1;
			moveSpeed = 3;
			
			}
			
		}
	

}
