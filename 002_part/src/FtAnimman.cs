using UnityEngine;

[System.Serializable]
public class FtAnimman : MonoBehaviour
{
	
	

	 public static bool rel;


	// Update is called once per frame
	void Update ()
	{
	
	// Plays the reload once per rel being set and clears it.
	if (rel)
	 {
	  rel = false;
	animation.CrossFade("FTReload");
		
	}
		
		
	}
}
