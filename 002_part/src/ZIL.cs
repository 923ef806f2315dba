/*
 * Shows Spawner.LEFT in this object's GUI text each frame, tinted with Color1.
 */
using UnityEngine;

[System.Serializable]
public class ZIL : MonoBehaviour {
	public Color Color1;

	public void Start () {
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = Spawner.LEFT.ToString();
	}
}
