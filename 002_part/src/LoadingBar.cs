/*
 * Each frame, sets this object's x scale to LoadLevelAsync.progress, so the bar grows from 0 to 1.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour {

	void Update () 
	{
		Vector3 scale = gameObject.transform.localScale;
		scale.x = LoadLevelAsync.progress;
		gameObject.transform.localScale = scale;
	
	}
}
