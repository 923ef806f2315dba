/*
 * Plays sound for each touch that begins on this texture while lazerammo.EMPTY is true. It does
 * not change the laser ammo.
 */
using UnityEngine;

public class reloadlaser : MonoBehaviour {

	
	
	public AudioSource sound;
	
	void Update ()
	{
		
		
		
		
		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				if(lazerammo.EMPTY == true)
				{
					sound.Play();
				}
			}
		}
	}
}
