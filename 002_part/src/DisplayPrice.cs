/*
 * Shows the price DisplayPurch last set, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayPrice : MonoBehaviour
    {
	public virtual void Update()
		{
		gameObject.guiText.text = DisplayPurch.price.ToString() ; 
		}
	}
