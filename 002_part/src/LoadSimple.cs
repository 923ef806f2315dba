/*
 * When exactly one touch begins on this GUI texture, loads Menu, shows load and sets timeScale
 * back to 1, which carries over into the next scene.
 */
using UnityEngine;

public class LoadSimple : MonoBehaviour 
{
	public GameObject load;

	void Update () 
	{
		
		if(Input.touchCount == 1 )
		{
			Touch touch = Input.touches[0];
					
				if (touch.phase == TouchPhase.Began) 
				{
					
					if(guiTexture.HitTest (touch.position))
					{
						Application.LoadLevel("Menu");
						
						load.active = true;
						
						Time.timeScale = 1;
					}		
				}
		}
	}
}
