/*
 * Sets WhichSplash.show whenever any touch begins on its GUI texture, and never clears the flag
 * itself.
 */
using UnityEngine;

[System.Serializable]
public class spalsh : MonoBehaviour
{
  public virtual void Update()
  {
	// Every touch is tested, so any finger can trigger it, and repeated taps simply set the flag
	// again.
	for (int i = 0; i < (Input.touchCount); i++)
	{
		 Touch touch = Input.GetTouch(i); 
		switch (touch.phase)
		{
			case TouchPhase.Began:
			if (guiTexture.HitTest(touch.position))
			WhichSplash.show=true;
			break;
		}
	}
  }

  public virtual void Main()
  {
  }
}
