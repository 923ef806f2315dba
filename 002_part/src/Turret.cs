/*
 * Turns toward the first object tagged Zombie, holding x and z rotation at lockPos and slerping at
 * rate damp. It passes the whole second of game time to Shoot, which fires a bullet with force
 * speed only when that second differs from savedTime.
 */
using UnityEngine;

[System.Serializable]
public class Turret : MonoBehaviour {
	
	public GameObject ZombieFocus;
	public float damp = 6.0f;
	public float speed;
	public GameObject bulletPrefab;
	public Transform spawnPoint;
	public int savedTime;
	public float lockPos;
	
	public AudioSource sound;
	
	// Update is called once per frame
	public void Update () {
		transform.rotation = Quaternion.Euler(lockPos, transform.rotation.eulerAngles.y, lockPos);
		ZombieFocus = GameObject.FindWithTag("Zombie");
		if(ZombieFocus){
			var lookRotation = Quaternion.LookRotation(ZombieFocus.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * damp);
			
			int seconds = (int)Time.time;
			
			float remainder = seconds % 1.1f;
				if(remainder != 0){						
				Shoot(seconds);
			}
		}
	
	}
	public void Shoot(object seconds){
		// Example: at Time.time 4.7 the second is 4, so no bullet fires if the last shot was also
		// in second 4.
		if(!Equals(seconds, savedTime)){										
			GameObject newbullet = (GameObject)Instantiate(bulletPrefab, spawnPoint.position, Quaternion.identity);				
			sound.Play();
			newbullet.rigidbody.AddForce(transform.forward * speed);
			savedTime = (int)seconds;
		}
		
	}
	
}
