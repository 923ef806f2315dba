/*
 * Treats each new touch on this GUI texture as a flame burst: it spends one FireAmmo unit, raises
 * the static FLAME flag and activates killit, and StopFlame clears both one second later.
 */
using UnityEngine;

[System.Serializable]
public class FlameThrowerShoot : MonoBehaviour {
	public bool poo=false;
	public GameObject fire;
	public GameObject spawnpoint;
	public GameObject killit;
	[System.NonSerialized]
	public static bool FLAME=false;

	public void Start () {
		Shoot_Adv.multiTouchEnabled = true;
	}

	public void Update () {
		// Every touch is checked, so a press on this button still registers while other fingers
		// are down.
		for ( var i = 0; i < Input.touchCount; i = i + 1 ) {
			Touch touch = Input.GetTouch( i );
			if (touch.phase == TouchPhase.Began ) {
				if ( guiTexture.HitTest( touch.position )) {

					FireAmmo.AMMO-=1;
					FLAME=true;
					killit.active=true;
					Invoke("StopFlame",1);

				}

			}

		}
	}

	public void StopFlame () {
		FLAME = false;
		killit.active = false;
	}
}
