using UnityEngine;

public class LoadingBar : MonoBehaviour {

	void Update () 
	{
		float pr = LoadLevelAsync.progress;

		Vector3 scale = gameObject.transform.localScale;
		// The x scale follows load progress from 0 to 1, so the bar reaches its full width at 1.
		scale.x = pr;
		gameObject.transform.localScale = scale;
	
	}
}
