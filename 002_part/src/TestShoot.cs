/*
 * Fires one rigidbody bullet from spawnpoint, pushed forward by speed, in the frame poo is set
 * true. Resetting poo limits it to one shot per setting.
 */
using UnityEngine;

public class TestShoot : MonoBehaviour 
{
	public    bool poo = false;
public GameObject bulletPrefab;
public GameObject spawnpoint;
                       public float speed;
	

	
void  Update ()
{
                        
	
	 
	if (poo == true)
	{
		                         GameObject clone;
		                         clone = (GameObject)Instantiate (bulletPrefab, spawnpoint.transform.position, spawnpoint.transform.rotation);
		                         clone.rigidbody.AddForce (clone.transform.forward * speed);
		                         poo = false;
		}
	
	}
}
