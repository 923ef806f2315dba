/*
 * Keeps this object behind a target each frame: its yaw and height ease toward the target's yaw
 * and toward the target's height plus an offset. It is then placed distance units behind the
 * target along the eased yaw, and turned to face the target.
 */
using UnityEngine;


[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {

	public Transform target;

	public float distance = 10.0f;

	public float height = 5.0f;

	public float heightDamping = 2.0f;

	public float rotationDamping = 3.0f;
	 

	void LateUpdate () {
		
		if (!target)

		
		return;

		
		float wantedRotation = target.eulerAngles.y;

		float wantedHeight = target.position.y + height;


		float currentRotation = transform.eulerAngles.y;

		float currentHeight = transform.position.y;


		// The blend fraction is damping times frame time, so at rotationDamping 3 and 60 frames
		// per second each frame closes about 5% of the gap; Lerp and LerpAngle clamp a fraction
		// above 1.
		currentRotation = Mathf.LerpAngle (currentRotation, wantedRotation, rotationDamping * Time.deltaTime);


		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);


		var currentRot = Quaternion.Euler (0, currentRotation, 0);
		
		
	    transform.position = target.position;


		// Rotating Vector3.forward by the eased yaw gives the backward offset; at yaw 0 and
		// distance 10 the object sits 10 units toward -z of the target.
		transform.position -= currentRot * Vector3.forward * distance;


		Vector3 vec = transform.position;
		vec.y = currentHeight; transform.position = vec;


		transform.LookAt (target);

		}

}
