/*
 * Starts and shows ads when the scene starts, and quits when Escape, the Android back key, is
 * pressed.
 */
using UnityEngine;

public class Inti : MonoBehaviour {

	void Start () 
	{
		
		
		AdMobUnityPlugin.StartAds();
		
		AdMobUnityPlugin.ShowAds();
		
		
		
		
	}
	
	
	void Update () 
	{
		
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
		
		
		
	}
}
