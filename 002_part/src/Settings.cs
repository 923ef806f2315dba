/*
 * Opens the settings panel when a touch begins on this GUI texture while touchActive3 is set. It
 * disables camera following, the drag object and the other focus touch flags, hides the main GUI
 * and plays SettingsAppear.
 */
using UnityEngine;

[System.Serializable]
public class Settings : MonoBehaviour
{

	
	public GameObject mGUI;
	
	public GameObject settingsGUI;
	
	public static bool touchActive3;
	
	public GameObject main;
	
	public GameObject drag;
	
		
void Start ()
{
	touchActive3 = true;
	
}
	
	// Update is called once per frame
	void Update ()
	{
		
		//Count the touches.
    for (int i = 0; i < Input.touchCount; ++i)
    {
	     
		 Touch touch = Input.GetTouch(i);
		 	 
         if (touchActive3 == true && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		 {
			((SmoothFollow2D)main.GetComponent(typeof(SmoothFollow2D))).enabled = false;
			
			drag.active = false;
			BillBoardFocus.touchActive2 = false;
			TableFocus.touchActive = false;
			// Once cleared, later touches in this loop and in later frames are ignored until the
			// flag is set true again; only Start sets it here.
			touchActive3 = false;
			
			mGUI.active = false;
			
			settingsGUI.active = true;
			settingsGUI.animation.Play("SettingsAppear");
		
		
		
		
		}
        }
	}
}
