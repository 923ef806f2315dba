/*
 * Sets the static Sense.follow flag when a touch starting this frame lands on this object's GUI
 * texture; it never clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class DetectTouch : MonoBehaviour
    {
	public virtual void Update()
		{
		for(var i = 0;i<Input.touchCount;i++)
			{
			Touch touch = Input.GetTouch(i) ;
			if(touch.phase == TouchPhase.Began)
				{
				if(guiTexture.HitTest(touch.position))
					{ 
					Sense.follow = true ;
					}
				}
			}
		}
	}
