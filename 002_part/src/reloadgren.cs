/*
 * Plays sound for each touch that begins on this texture while Ammo3.EMPTY is true. It does
 * nothing to the ammo.
 */
using UnityEngine;

public class reloadgren : MonoBehaviour {

	
public AudioSource sound;

	void Update ()
	{

		


		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				if(Ammo3.EMPTY == true)
				{
					sound.Play();
				}
			}
		}
	}
}
