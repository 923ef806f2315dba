/*
 * Gives the object a random z rotation, picked once in Awake from 1 to 359, and writes it back
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class RandFlash : MonoBehaviour {
	public float rotationLad;

	public void Awake () {
		rotationLad = Random.Range(1,360);
	}

	// Update is called once per frame
	public void Update () {
		Vector3 rotation = transform.eulerAngles;
		rotation.z = rotationLad;
		transform.eulerAngles = rotation;
	}
}
