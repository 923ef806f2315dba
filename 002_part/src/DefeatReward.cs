/*
 * Shows the XP reward, 50 plus stored DefeatNo, each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DefeatReward : MonoBehaviour
    {
	public virtual void Update()
		{
		gameObject.guiText.text = "+ " + (50 + PlayerPrefs.GetInt("DefeatNo")).ToString() + "xP" ; 
		}
	}
