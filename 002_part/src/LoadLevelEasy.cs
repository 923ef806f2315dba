/*
 * When exactly one touch begins on this GUI texture, shows the splash and loads a scene: the
 * current one if jim is set, otherwise the one named by level.
 */
using UnityEngine;

public class LoadLevelEasy : MonoBehaviour {

	public string level;

	public GameObject splash;


	public bool jim;

	void Update () 
	{
		
		if(Input.touchCount == 1 )
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began) 
			{
				
				if(guiTexture.HitTest (touch.position))
				{

					splash.active = true;
					if(jim)
					Application.LoadLevel(Application.loadedLevel);

					else
					Application.LoadLevel(level);
				}
			}
		}
	}
}
