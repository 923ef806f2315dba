/*
 * Closes the About menu when a touch begins on this GUI texture, and brings back the main and
 * simple GUIs.
 */
using UnityEngine;

public class LeaveInfo : MonoBehaviour
{
	
	public GameObject mainGUI;
	public GameObject GUISimple;
	public GameObject AboutMenu;
	
	void Update () 
	{
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				
				if(guiTexture.HitTest (touch.position))
				{
					GUISimple.active = true;
					mainGUI.active = true;
					
					AboutMenu.active = false;
				}		
			}
		}
		
	}
}
