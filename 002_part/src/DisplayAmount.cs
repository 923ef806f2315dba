/*
 * Tints this object's GUI text with Color1 and refreshes it each frame with the MONEY value stored
 * in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class DisplayAmount : MonoBehaviour {
	public int Amount;
	public Color Color1;

	public void Start () {
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = PlayerPrefs.GetInt("MONEY").ToString();
	}

}
