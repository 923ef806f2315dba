/*
 * Reacts to Shoot_Adv.shotgun by flashing the muzzle object, playing ShotgunShoot and blocking
 * canShoot for one second, and to ShotgunReload.isreloading by playing the reload clip; each flag
 * is cleared when handled.
 */
using UnityEngine;



[System.Serializable]
public class ShotgunManager : MonoBehaviour
{	
public bool shot;
public GameObject flash;
	
 public static bool canShoot;
	

	// Update is called once per frame
	void Update ()
	{
	
	// shot mirrors canShoot as read at the start of this frame, before a shot below clears it.
	shot = canShoot;
	
	if (Shoot_Adv.shotgun)
	 {
		flash.active = true;
	    Invoke("hide", 0.001f);
		
		
        
		Shoot_Adv.shotgun = false;
             
		animation.Play("ShotgunShoot");
		
		Invoke("ShowButton", 1.0f);
		
		 canShoot = false;
		
	}
		
	 if(ShotgunReload.isreloading == true)
	 {
		 ShotgunReload.isreloading = false;
		 
		 animation.Play("ShotgunReload");
		 
		 
	 }
		
		
		
	}
	
	public void ShowButton()
	{
		canShoot = true;
	}
	
	public void hide ()
	{
		
		flash.active = false;
		
	}
}
