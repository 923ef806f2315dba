/*
 * Shows the static GRENADES2 count, reset to 10 on start, in tinted GUI text, and each frame shows
 * throwsd while it is above zero and unact when it is zero.
 */
using UnityEngine;

[System.Serializable]
public class Grenade2 : MonoBehaviour {
	[System.NonSerialized]
	public static int GRENADES2 = 10;
	public GameObject throwsd;
	public GameObject unact;
	public Color Color1;

	public void Start () {
		GRENADES2 = 10;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = GRENADES2.ToString();
		if(GRENADES2 == 0) {
			throwsd.active = false;
			unact.active = true;
		}
		if(GRENADES2 > 0) {
			throwsd.active = true;
			unact.active = false;
		}
	}

}
