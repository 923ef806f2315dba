/*
 * Starts the plugin's user-initiated sign-in whenever a new touch begins on this object's GUI
 * texture, checking every active touch.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LoginGP : MonoBehaviour
{
	public virtual void Update()
	{
		for ( int index = 0; index < Input.touchCount; ++index )
		{
			var touch1 = Input.GetTouch(index);
			if ( touch1.phase == TouchPhase.Began && guiTexture.HitTest(touch1.position) )
			{
				GPGSUnityPlugin.BeginUserInitiatedSignIn();
			}
		}
	}
}
