/*
 * Shows the session coin total, MoneyManager.MONEY, in this object's tinted GUI text each frame.
 */
using UnityEngine;

[System.Serializable]
public class coin_Display : MonoBehaviour {
	public Color Color1;

	public void Start () {
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = MoneyManager.MONEY.ToString();
	}
}
