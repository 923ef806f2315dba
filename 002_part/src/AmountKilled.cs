/*
 * Resets the shared static kill counter to zero on start and shows it in this object's GUI text
 * each frame.
 */
using UnityEngine;

[System.Serializable]
public class AmountKilled : MonoBehaviour {
	[System.NonSerialized]
	public static int ZombiesKilled;
	public Color Color1;

	public void Start () {
		ZombiesKilled = 0;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = ZombiesKilled.ToString();
	}

}
