/*
 * Each frame, moves this object to the target's viewport position in cam, which is 0 to 1 for
 * points in view.
 */
using UnityEngine;

public class Follow : MonoBehaviour
{
	public Transform target;
	public int offset;
	
	public Camera cam;
	
	void Update ()
	{				
		gameObject.transform.position = cam.WorldToViewportPoint(target.position);
	}
}
