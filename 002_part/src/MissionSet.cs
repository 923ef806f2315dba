/*
 * Saves this button's mission type under the "Mode" preference when a single new touch hits its
 * GUI texture, then loads a randomly chosen scene.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MissionSet : MonoBehaviour
{
	public int MaxLevel;
	public int MissionType;
	public GameObject load;
	public string level;
	public int levNo;

	public virtual void Start() => MaxLevel = 5;

	public virtual void Update()
	{
		// Integer Range excludes its maximum, so MaxLevel 5 yields 1 to 4, rerolled every frame.
		levNo = UnityEngine.Random.Range(1, MaxLevel);
		if ( Input.touchCount != 1 )
		{
			return;
		}
		var touch = Input.touches[0];
		if ( touch.phase != TouchPhase.Began || !guiTexture.HitTest(touch.position) )
		{
			return;
		}
		PlayerPrefs.SetInt("Mode", MissionType);
		if ( levNo == 1 )
		{
			Application.LoadLevel("Survival");
		}
		if ( levNo == 2 )
		{
			Application.LoadLevel("SurvivalNo2");
		}
		if ( levNo == 3 )
		{
			Application.LoadLevel("SurvivalNo3");
		}
		if ( levNo == 4 )
		{
			Application.LoadLevel("NEW_WareHouse");
		}
		load.active = true;
		Time.timeScale = 1f;
	}
}
