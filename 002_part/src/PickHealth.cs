/*
 * Plays cha once whenever another script sets the static med flag, then clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class PickHealth : MonoBehaviour {
	[System.NonSerialized]
	public static bool med=false;
	public AudioSource cha;

	public void Update () {

		if(med){
			cha.Play();
			med=false;
		}

	}
}
