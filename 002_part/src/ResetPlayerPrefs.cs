/*
 * A single-touch tap on this GUI texture shows the menu and deactivates both this object and
 * other, so this script stops polling after one tap.
 */
using UnityEngine;

[System.Serializable]
public class ResetPlayerPrefs : MonoBehaviour
{
	
	public GameObject other;
	public GameObject menu;
	
	
			// Update is called once per frame
	void Update ()
	{
	
			
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0]; 
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{ 
			menu.active = true;
			gameObject.active = false;
			other.active = false;
			
			
		}
		}
	}
}
