/*
 * Shows itis and hides itsnot while a Zombie-tagged collider is inside the trigger, and swaps them
 * back when it leaves.
 */
using UnityEngine;

public class TriggerDetect : MonoBehaviour {

	public GameObject itis;
	public GameObject itsnot;
	
	// Update is called once per frame
	public void Update () {
	
	
	
	// While Health.LEAVE is true, this runs every frame and overrides the enter handler's display.
	if (Health.LEAVE)
	{
	itis.active = false;
	itsnot.active = true;
	Health.LEAVE = true;
	
	}
	}
	
	public void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "Zombie")
		{
			itis.active = true;
			itsnot.active = false;

		}
		
	




	}
	
	
	public void OnTriggerExit(Collider others)
	{

		if (others.gameObject.tag == "Zombie")
		{
			itis.active = false;
			itsnot.active = true;

			
		}
		
	




	}
}
