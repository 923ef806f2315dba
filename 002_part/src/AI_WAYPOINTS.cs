/*
 * Steers the rigidbody through the waypoints in order at the shared static speed and turns it to
 * face its velocity. It also sets the shared animation state and ZombieAI_Main.moveSpeed from how
 * fast it moves.
 */
using UnityEngine;

public class AI_WAYPOINTS : MonoBehaviour {

public Transform[] waypoint;
private int currentWaypoint;
public GameObject self;
public GameObject player;

public static float speed = 1.0f;
	
	
	// Update is called once per frame
	public void Update ()
	{
	

	
	self.transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
	
	Vector3 pos;
	Vector3 vel = Vector3.zero;
	// Once the last waypoint is passed, vel stays zero, so the body comes to a stop.
	if(currentWaypoint < waypoint.Length)
	{
	
	pos = waypoint[currentWaypoint].position;
	
	Vector3 dir = pos - transform.position;

	vel = rigidbody.velocity;

	if(vel.magnitude < 1)
	{
		AnimationToDo.state = 3;
		ZombieAI_Main.moveSpeed = 0;
		
	}
	else
	{
	AnimationToDo.state = 1;
	}
	


	if(dir.magnitude < 1)
	{
		currentWaypoint++;

		
		
	}
	else
	{
	vel = dir.normalized * speed;
	}

	

	
	}

	rigidbody.velocity = vel;
	
	}
}
