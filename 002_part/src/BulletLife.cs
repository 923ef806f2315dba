/*
 * Removes this projectile after five seconds, or at once on entering a Zombie-tagged trigger,
 * where it first spawns Blood.
 */
using UnityEngine;

[System.Serializable]
public class BulletLife : MonoBehaviour {
	public GameObject Blood;

	public void Start () {
		Destroy(gameObject,5);
	}

	public void OnTriggerEnter( Collider other ) {
		if(other.gameObject.tag =="Zombie")
		{
			Instantiate(Blood, transform.position, Blood.transform.rotation);
			Destroy(gameObject);
		}
	}
}
