/*
 * Mirrors the saved GrenadeAmmo count in this tinted GUI text each frame, showing throwsd while
 * any remain and unact when none do; the static GRENADES is set to 3 on start.
 */
using UnityEngine;

[System.Serializable]
public class Grenade1 : MonoBehaviour {

	[System.NonSerialized]
	public static int GRENADES = 5;
	public GameObject throwsd;
	public GameObject unact;
	public Color Color1;

	public void Start () {
		GRENADES = 3;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = PlayerPrefs.GetInt("GrenadeAmmo").ToString();
		if(PlayerPrefs.GetInt("GrenadeAmmo") == 0) {
			throwsd.active = false;
			unact.active = true;
		}
		if(PlayerPrefs.GetInt("GrenadeAmmo") > 0) {
			throwsd.active = true;
			unact.active = false;
		}
	}

}
