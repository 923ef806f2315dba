/*
 * A new touch on this GUI texture while FireAmmo is empty flags FtAnimman.rel and schedules
 * Reload, which refills FireAmmo to 10 and clears EMPTY five seconds later.
 */
using UnityEngine;

[System.Serializable]
public class RelaodGas : MonoBehaviour {
	public GameObject loading;

	public void Start () {
		Shoot_Adv.multiTouchEnabled = true;
	}

	public void Update () {
		for ( var i = 0; i < Input.touchCount; i = i + 1 ) {
			Touch touch = Input.GetTouch( i );
			if (touch.phase == TouchPhase.Began ) {
				if ( guiTexture.HitTest( touch.position)) {
					if ( FireAmmo.EMPTY) {
						FtAnimman.rel=true;
						Invoke("Reload",5);
					}

				}
			}

		}

	}

	public void Reload () {
		FireAmmo.AMMO = 10;
		FireAmmo.EMPTY = false;
		CancelInvoke("Reload");
	}
}
