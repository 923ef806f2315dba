using UnityEngine;

/// <summary>
/// Removes this object time seconds after it starts.
/// </summary>
[System.Serializable]
public class HelmetDestroy : MonoBehaviour {
	public int time;

	// Use this for initialization
	public void Start () {
		Destroy(gameObject, time);
	}
}
