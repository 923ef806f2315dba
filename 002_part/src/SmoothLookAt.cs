/*
 * After each frame's movement, turns this object toward a target, either easing with Slerp at
 * damping times frame time or snapping with LookAt. With no target it does nothing, and Start
 * freezes physics rotation when a rigidbody exists.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {

	public Transform target;

    public float damping = 6.0f;

	public bool smooth = true;
		

	void LateUpdate () {
		if (target){
		
		if (smooth){
		
			var rotation = Quaternion.LookRotation(target.position - transform.position);

			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);

			}

		else transform.LookAt (target);

				}

	}

     void Start (){

     if (rigidbody)

     rigidbody.freezeRotation = true;


     }

}
