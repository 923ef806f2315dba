/*
 * Sets this class's own static multiTouchEnabled flag to true on start.
 */
using UnityEngine;

[System.Serializable]
public class multitouch : MonoBehaviour {
	[System.NonSerialized]
	public static bool multiTouchEnabled;

	public void Start () {
		multiTouchEnabled=true;
	}
}
