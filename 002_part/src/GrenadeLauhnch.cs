/*
 * Fires a launcher round on every new touch over this GUI texture: it spends one Ammo3 unit and
 * spawns grenade at spawnpoint, pushing it along spawnpoint's forward with a fixed force of 500.
 */
using UnityEngine;

/// <summary>
/// Grenade lauhnch.
/// </summary>

[System.Serializable]
public class GrenadeLauhnch : MonoBehaviour {
	public GameObject grenade;
	public bool yoho=false;
	public GameObject spawnpoint;
	[System.NonSerialized]
	public static bool multiTouchEnabled;

	public void Start () {
		multiTouchEnabled = true;
	}

	public void Update () {
		for ( var i = 0; i < Input.touchCount; i = i + 1 ) {
			Touch touch = Input.GetTouch( i );
			if (touch.phase == TouchPhase.Began ) {
				if ( guiTexture.HitTest( touch.position)) {
					// If this drives the count below zero, Ammo3's Update clamps it back to 0.
					Ammo3.AMMO-=1;
					GameObject g = (GameObject)Instantiate(grenade,spawnpoint.transform.position,spawnpoint.transform.rotation);
					g.rigidbody.AddForce(spawnpoint.transform.forward*500);
				}
			}

		}
	}
}
