/*
 * Plays cha once each time another script, such as the coin pickup, sets the static ching flag.
 */
using UnityEngine;

[System.Serializable]
public class coinching : MonoBehaviour {
	[System.NonSerialized]
	public static bool ching=false;
	public AudioSource cha;

	public void Update () {

		if(ching){
			cha.Play();
			ching=false;
		}

	}
}
