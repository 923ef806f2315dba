/*
 * On a single-finger tap on its GUI texture, it saves mode under Mode, requests the scene named
 * level, shows load and resets the time scale.
 */
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour
{
  public string level;
  public int mode;
  public GameObject load;
  
  public virtual void Update()
  {
  	if ((Input.touchCount) == 1)
		{
			Touch touch = Input.touches[0];
			switch (touch.phase)
			{
				case TouchPhase.Began:
				if (guiTexture.HitTest(touch.position))
			    {
			    PlayerPrefs.SetInt("Mode", mode);
				Application.LoadLevel(level);
				load.active=true;
				// timeScale is global and carries into the loaded scene, so it is reset here to
				// normal speed.
				Time.timeScale=1;
			    }
				break;				
			}	
		}
  }

  public virtual void Main()
  {
  }
}
