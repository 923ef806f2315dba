using UnityEngine;

[System.Serializable]
public class PickHealth : MonoBehaviour {
	[System.NonSerialized]
	public static bool med=false;
	public AudioSource cha;

	public void Update () {

		var yes =true;
		// Plays the pickup sound once per raised flag, then clears it.
		if(med==yes){
			cha.Play();
			med=false;
		}

	}
}
