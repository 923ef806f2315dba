/*
 * Steers using three rays of its own axes. The ray called forward points along local right,
 * backwards along local left, and ground along local forward. Depending on which rays hit, the
 * object chases the target, keeps going straight, or turns.
 */
using UnityEngine;

public class ZombieAI_ForthOne : MonoBehaviour {

public Transform target;

	
	// Update is called once per frame
	public void Update()
	{
	
	Vector3 forward = transform.TransformDirection(Vector3.right);
	Vector3 backwards = transform.TransformDirection(Vector3.left);
	Vector3 ground = transform.TransformDirection(Vector3.forward);
	
	// If all three rays are clear, it faces the target and advances 2 units per second. Otherwise
	// it keeps heading if the forward-axis ray is clear, and if not it yaws 25 degrees per frame
	// while either side is clear. When all three hit, it does nothing.
	if(!Physics.Raycast (transform.position, ground, 5) && !Physics.Raycast (transform.position, forward, 10) && !Physics.Raycast (transform.position, backwards, 10))
	{
	
		transform.Translate(Vector3.zero);	
		transform.LookAt(target);
		transform.Translate(Vector3.forward * 2 * Time.deltaTime);
	}
	
	else if (!Physics.Raycast (transform.position, ground, 5))
	{
	
		transform.Translate(Vector3.zero);
		transform.Translate(Vector3.forward * 2 * Time.deltaTime);
	}
	
	else if (!Physics.Raycast (transform.position, forward, 10))
	{
	
		transform.Translate(Vector3.zero);
		transform.Rotate(0,25,0);
	}
	
	else if (!Physics.Raycast (transform.position, backwards, 10))
	{
		transform.Translate(Vector3.zero);
		transform.Rotate(0,25,0);
	}

}
}
