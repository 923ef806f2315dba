using UnityEngine;

/// <summary>
/// Plays the reload sound when its button is touched while Ammo3 is empty.
/// </summary>
public class reloadgren : MonoBehaviour {

	
public AudioSource sound;

	void Update ()
	{

		


		for (int i = 0; i <Input.touchCount; i++)
		{
			var h = Input.GetTouch(i);
			Touch touch = Input.GetTouch(i);
			if (h.phase == TouchPhase.Began && guiTexture.HitTest(h.position))
			{
				if(Ammo3.EMPTY == true)
				{
					sound.Play();
				}
			}
		}
	}
}
