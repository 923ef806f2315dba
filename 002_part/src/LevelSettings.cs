/*
 * Switches from the pause GUI to the settings GUI when a touch begins on this GUI texture.
 */
using UnityEngine;

public class LevelSettings : MonoBehaviour {

	public GameObject PauseGUI;
	public GameObject setGUI;

	void Update () 
	{
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				if(guiTexture.HitTest (touch.position))
				{
					setGUI.active = true;
					PauseGUI.active = false;
				}
			}
			
		}
		
	}
}
