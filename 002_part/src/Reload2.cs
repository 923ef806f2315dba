using UnityEngine;

[System.Serializable]
public class Reload2 : MonoBehaviour {

	public void Start () {
		Shoot_Adv.multiTouchEnabled = true;
	}

	public void Update () {
		// Reload Method 1 for ammo
		// A new touch on the button reloads only when Ammo2 is empty.
		for ( var i = 0; i < Input.touchCount; i = i + 1 ) {
			Touch touch = Input.GetTouch( i );
			if (touch.phase == TouchPhase.Began ) {
				if ( guiTexture.HitTest( touch.position)) {
					if ( Ammo2.EMPTY) {
						PistolManagert.isLoading=true;
						// The magazine refills one second after the tap.
						Invoke("Reload",1);
					}

				}
			}

		}

	}

	/// <summary>
	/// Refills to 40 and drops any duplicate queued reloads.
	/// </summary>
	public void Reload () {
		Ammo2.AMMO = 40;
		Ammo2.EMPTY = false;
		CancelInvoke("Reload");
	}
}
