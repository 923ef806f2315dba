/*
 * Opens the leaderboard menu when a touch begins on this GUI texture and hides the main GUI and
 * this one. While the saved GPLogin flag is 0, it also starts a sign-in and sets the flag, so
 * later taps only open the menu.
 */
using UnityEngine;

public class GlobalLeaderboards : MonoBehaviour {

	public GameObject Leadmenu;
	public GameObject mainGui;

	public GameObject thisGUI;

	void Update ()
	{
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				
				if(guiTexture.HitTest (touch.position))
				{
					if(PlayerPrefs.GetInt("GPLogin") == 0 )
					{
					
					Leadmenu.active = true;
					mainGui.active = false;
					thisGUI.active = false;
					
						GPGSUnityPlugin.BeginUserInitiatedSignIn();
						PlayerPrefs.SetInt("GPLogin" , 1);

					}
						else
						{
							
							Leadmenu.active = true;
							mainGui.active = false;
							thisGUI.active = false;
									
						}
					
				}		
			}
		}
		
	}


	
}
