/*
 * Moves the object forward at Speed units per second. Within 3 units of its waypoint, Wander picks
 * a new one and turns the object to face it.
 */
using UnityEngine;

public class WanderAI : MonoBehaviour 
{

public int Speed = 10;
public Vector3 wayPoint;

	
	public void Start()
	{
		Wander();
	}
	
	// Update is called once per frame
	public void Update () 
	
	{
	
	transform.position += transform.TransformDirection (Vector3.forward) *Speed * Time.deltaTime;
	
	if ((transform.position - wayPoint).magnitude < 3)
	{
	
		Wander();
	}
	
	}
	
	public void Wander()
	{
		
		// The new target is a random point within 47 units of the world origin, with its height
		// fixed at 1.
		wayPoint = Random.insideUnitSphere * 47;
		wayPoint.y = 1;
		
		transform.LookAt(wayPoint);
		Debug.Log(wayPoint + " and " + (transform.position - wayPoint).magnitude);

	}
}
