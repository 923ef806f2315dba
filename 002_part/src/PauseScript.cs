/*
 * Pauses the game when another script sets the static quit flag or when this GUI texture is
 * tapped: time stops, the menu and ads appear, and both constants objects are hidden.
 */
using UnityEngine;

[System.Serializable]
public class PauseScript : MonoBehaviour
{
	public bool paused;
	public GameObject menu;
	public GameObject constants;
	public GameObject constants2;
	
	public static bool quit;
	

	// Update is called once per frame
	void Update()
	{
		
		
		// The quit path mutes audio only when the Sound preference is 0 and then clears the flag
		// so it runs once, while a tap always mutes.
		if (quit)
		{
		Time.timeScale = 0;
		
		menu.active = true;
		
		AdMobUnityPlugin.ShowAds();
		
		constants.active = false;
		constants2.active = false;
		
		
		if (PlayerPrefs.GetInt("Sound") == 0)
		AudioListener.pause = true;
		
		quit = false;
		}
		
		
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0]; 
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{ 
		
		
		Time.timeScale = 0;
		
		
		menu.active = true;
		
		AdMobUnityPlugin.ShowAds();
		
		constants.active = false;
		constants2.active = false;
		AudioListener.pause = true;
		}
		}
		
	}
		
	
}
