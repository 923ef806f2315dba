/*
 * Sets the shared static ButtonActive flag to true when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class ActiveScript : MonoBehaviour {
	[System.NonSerialized]
	public static bool ButtonActive;

	public void Start () {
		ButtonActive = true;
	}

}
