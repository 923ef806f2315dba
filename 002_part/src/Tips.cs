/*
 * Shows one random tips object; integer Range excludes tips.Length.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Tips : MonoBehaviour {
	public GameObject[] tips;
	public virtual void Start () {
tips[UnityEngine.Random.Range(0 , tips.Length )].active = true;
	}

	
}
