/*
 * A single-touch tap on this GUI texture opens the quit menu and hides the constants object;
 * Noquit reverses this.
 */
using UnityEngine;

[System.Serializable]
public class QuitGame : MonoBehaviour
{
	public GameObject constants;
	public GameObject qmenu;
	
	

	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0]; 
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{ 
			qmenu.active = true;
			constants.active = false;
			
		}
		}
	}
}
