/*
 * Plays ReloadLazer once when laz is raised. While hasShot is false, it replays the shoot clip
 * every frame until Wait sets hasShot back after two seconds.
 */
using UnityEngine;

[System.Serializable]
public class lasermanager : MonoBehaviour
{
	
	
	
	public static bool laz;
	
	public static bool hasShot;
	



	// Update is called once per frame
	void Update ()
	{
		
		if ( laz == true)
		{
			animation.Play("ReloadLazer");
			laz = false;
		}
		
		
		if(hasShot == false)
		{
			animation.Play("shootladdd");
			Invoke("Wait", 2.0f);
		}
		
		
	
		
	}
	
	public void Wait()
	{
		// Cancelling drops the further Wait calls that were queued by each frame in which hasShot
		// stayed false.
		CancelInvoke("Wait");
		hasShot = true;
	}
	
	void Start()
	{
		hasShot = true;
	}
}
