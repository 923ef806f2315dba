/*
 * On a single-touch tap of this GUI texture, zeroes the HighScore, HIGH and WAVE preferences,
 * shows others and reset, hides me, then loads the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class resetscores : MonoBehaviour
{
	
	public GameObject others;
	public GameObject me;
	public GameObject reset;
	
	
	// Update is called once per frame
	void Update ()
	{
	
	if(Input.touchCount == 1)
	{
	Touch touch = Input.touches[0]; 
    if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
	{ 
	
	 PlayerPrefs.SetInt("HighScore", 0);
	 
	 PlayerPrefs.SetInt("HIGH", 0);
	 PlayerPrefs.SetInt("WAVE", 0);
	 
	others.active = true;
	reset.active = true;
	me.active = false;
	
	Application.LoadLevel ("Menu");
	
	}
	}
	}
}
