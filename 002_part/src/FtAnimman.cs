using UnityEngine;

[System.Serializable]
public class FtAnimman : MonoBehaviour
{
	
	

	 public static bool rel;


	// Update is called once per frame
	void Update ()
	{
	bool yeag = true;	
	
	// Plays the reload once per rel being set and clears it.
	if (rel == yeag)
	 {
	  rel = false;
	animation.CrossFade("FTReload");
		
	}
		
		
	}
}
