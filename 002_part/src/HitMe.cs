/*
 * A Killzone-tagged trigger sets explode. The next Update spawns the explosion and radius objects
 * at this object's pose, plays the sound, destroys the barrel and shows the remains.
 */
using UnityEngine;

public class HitMe : MonoBehaviour {

	public GameObject explosion;
	public GameObject radius;
	public GameObject barrel;
	public GameObject remains;
	public AudioSource soundClip;
	public bool explode;
	public bool dead;
	
	// Update is called once per frame
	public void Update () {
	
		if (!dead) {
		
		if (explode) {
		
		Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
		
		Instantiate(radius, gameObject.transform.position, gameObject.transform.rotation);
		
		soundClip.Play();
		// Retagging the object and moving it to built-in layer 2, Ignore Raycast, takes it out of
		// raycast hits; setting dead stops the block from running again.
		gameObject.tag = "sillan";
		gameObject.layer = 2;
		Destroy(barrel);
		remains.active = true;
		dead = true;
		
		}
		
		}
	}
	
	public void OnTriggerEnter(Collider other) {
	
		if (other.gameObject.tag == "Killzone") {
			explode = true;
		}
		
	
	
	}
}
