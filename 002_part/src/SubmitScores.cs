/*
 * When "GPLogin" is 1, waits three seconds after Start and then sends the stored Level, HIGH and
 * TZK values to three leaderboards.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SubmitScores : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
if(PlayerPrefs.GetInt("GPLogin") == 1)
{
Invoke("Submit" , 3);

}		
	}

public virtual void Submit ()
{

		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset value is submitted as 0.
		GPGSUnityPlugin.SubmitScore("LEADERBOARD_ID_LEVEL" , (long)PlayerPrefs.GetInt("Level"));
		GPGSUnityPlugin.SubmitScore("LEADERBOARD_ID_HIGH" , (long)PlayerPrefs.GetInt("HIGH"));
		GPGSUnityPlugin.SubmitScore("LEADERBOARD_ID_TZK" , (long)PlayerPrefs.GetInt("TZK"));

}
}
