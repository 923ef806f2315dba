/*
 * Shows the weapon name DisplayPurch last set, refreshed every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayNamePurch : MonoBehaviour
    {
	public virtual void Update()
		{
		gameObject.guiText.text = DisplayPurch.weaponName.ToString() ; 
		}
	}
