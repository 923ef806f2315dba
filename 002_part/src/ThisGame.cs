/*
 * Hides ads and resets the static counter AK at start. Each frame it copies AK into disp, shows ss
 * once per raised Splash flag, and sets PauseScript.quit on Escape.
 */
using UnityEngine;

public class ThisGame : MonoBehaviour {

public static int AK = 0;

	public int disp;

public static bool Splash;

	public GameObject ss;


	void Start () {

AdMobUnityPlugin.HideAds();

		AK = 0;

	}

void Update(){

	disp = AK;

	if(Splash == true){

		ss.active = true;

		Splash = false;

		}

		if (Input.GetKeyDown(KeyCode.Escape)){
		
				PauseScript.quit = true;

			}
		}

}
