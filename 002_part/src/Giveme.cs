/*
 * Adds 100 saved diamonds for each touch that begins on this object's GUI texture.
 */
using UnityEngine;

public class Giveme : MonoBehaviour {

	
	// Update is called once per frame
	void Update () 
	{
		
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				
				if(guiTexture.HitTest (touch.position))
				{
					PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") + 100);
				}		
			}
		}	
	}
}
