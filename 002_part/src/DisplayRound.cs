/*
 * Colours this object's GUI text once at start, then shows the static Shoot.RoundAmount every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayRound : MonoBehaviour
    {
	public Color Color1 ;
	public virtual void Start()
		{
		gameObject.guiText.material.color = Color1 ; 
		}

	public virtual void Update()
		{
		gameObject.guiText.text = Shoot.RoundAmount.ToString() ;
		}
	}
