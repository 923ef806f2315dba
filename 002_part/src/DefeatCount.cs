/*
 * Loads the stored DefeatNo into the static DefeatAmount at scene start, seeding 10 on the first
 * run and capping at 100, then shows it each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DefeatCount : MonoBehaviour
    {
	[NonSerialized]
	public static int DefeatAmount ;

	public virtual void Start()
		{
		if(PlayerPrefs.GetInt("FirstDefeat")==0) 
			{ PlayerPrefs.SetInt("DefeatNo",10) ; 
			  PlayerPrefs.SetInt("FirstDefeat",1) ; }
		DefeatAmount = PlayerPrefs.GetInt("DefeatNo") ; 
		if(DefeatAmount>100) { DefeatAmount = 100 ; }
		}

	public virtual void Update()
		{
		gameObject.guiText.text = DefeatAmount.ToString() ; 
		}
	}
