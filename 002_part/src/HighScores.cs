/*
 * Writes zero to the saved HighScore on every frame while this component is enabled.
 */
using UnityEngine;

[System.Serializable]
public class HighScores : MonoBehaviour {

	public void Update () {
		PlayerPrefs.SetInt("HighScore" ,0);
	}
}
