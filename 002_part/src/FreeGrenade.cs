/*
 * When a Player-tagged collider enters, plays the pickup sound, adds one to the saved GrenadeAmmo,
 * flags GrenadePick.gren and removes this pickup.
 */
using UnityEngine;

[System.Serializable]
public class FreeGrenade : MonoBehaviour {
	public AudioSource sound;

	public void OnTriggerEnter ( Collider other ) {
		if (other.gameObject.tag =="Player") {
			sound.Play();
			PlayerPrefs.SetInt("GrenadeAmmo",PlayerPrefs.GetInt("GrenadeAmmo") + 1);
			GrenadePick.gren=true;
			Destroy(gameObject);
		}
	}
}
