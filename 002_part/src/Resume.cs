/*
 * Undoes PauseScript's pause on a single-touch tap: hides ads, restores time scale 1, reactivates
 * both constants objects and hides the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class Resume : MonoBehaviour
{
	
	public GameObject constants;
	
	public GameObject constants2;
	
	
	public GameObject pausemenu;
	
	
	
	

	// Update is called once per frame
	void Update()
	{
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0]; 
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{
			
		AdMobUnityPlugin.HideAds();
		
		Time.timeScale  = 1;
		constants.active = true;
		constants2.active = true;
		
		pausemenu.active = false;
		
		
		// Audio is unpaused whatever the saved Sound preference says.
		AudioListener.pause = false;
		}
		}
	}
}
