/*
 * On each new touch over this GUI texture, spends one saved GrenadeAmmo if any remains and throws
 * a newly spawned grenade from spawnpoint.
 */
using UnityEngine;

[System.Serializable]
public class Grenade : MonoBehaviour {
	public GameObject spawnpoint;
	public GameObject grenade;
	public float speed;

	public void Start () {
		Shoot_Adv.multiTouchEnabled = true;
	}

	public void Update () {
		for ( var i = 0; i < Input.touchCount; i = i + 1 ) {
			Touch touch = Input.GetTouch( i );
			if (touch.phase == TouchPhase.Began ) {
				if ( guiTexture.HitTest( touch.position) && PlayerPrefs.GetInt("GrenadeAmmo") > 0) {
					PlayerPrefs.SetInt("GrenadeAmmo",PlayerPrefs.GetInt("GrenadeAmmo")-1);
					GameObject g = (GameObject)Instantiate(grenade,spawnpoint.transform.position,spawnpoint.transform.rotation);
					// The grenade is spawned with spawnpoint's rotation, so its own forward
					// matches spawnpoint's; speed sets the force.
					g.rigidbody.AddForce(g.transform.forward*speed);

				}
			}

		}
	}
}
