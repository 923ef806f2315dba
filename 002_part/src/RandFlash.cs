using UnityEngine;

[System.Serializable]
public class RandFlash : MonoBehaviour {
	/// <summary>
	/// The int overload excludes 360, giving 1 to 359, picked once per instance.
	/// </summary>
	public float rotationLad = Random.Range(1,360);

	// Update is called once per frame
	public void Update () {
		Quaternion rotation = transform.rotation;
		rotation.z = rotationLad;
		transform.rotation = rotation;
	}
}
