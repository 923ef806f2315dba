using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		// Removes this object three seconds after it starts.
		Destroy(gameObject, 3);
	}
}
