/*
 * Shows the stored Diamonds count in this object's GUI text every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayDiamonds : MonoBehaviour
    {
	public virtual void Update()
		{
		gameObject.guiText.text = PlayerPrefs.GetInt("Diamonds").ToString() ; 
		}
	}
