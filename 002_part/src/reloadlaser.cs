using UnityEngine;

/// <summary>
/// Plays the reload sound when touched while lazerammo is empty.
/// </summary>
public class reloadlaser : MonoBehaviour {

	
	
	public AudioSource sound;
	
	void Update ()
	{
		
		
		
		
		for (int i = 0; i <Input.touchCount; i++)
		{
			var h = Input.GetTouch(i);
			Touch touch = Input.GetTouch(i);
			if (h.phase == TouchPhase.Began && guiTexture.HitTest(h.position))
			{
				if(lazerammo.EMPTY == true)
				{
					sound.Play();
				}
			}
		}
	}
}
