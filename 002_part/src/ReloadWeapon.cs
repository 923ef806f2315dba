/*
 * Reload button: a touch on it plays the current weapon's reload sound. When the saved reserve
 * holds at least a full round, it starts the reload animation and calls Reload after
 * Shoot.reloadTime.
 */
using UnityEngine;

[System.Serializable]
public class ReloadWeapon : MonoBehaviour {
	
	public GameObject shootBtn;
	public AudioSource[] reloadsound;
	public int fillAmmo;
	
	// For iOS Tap & Swipe;
	public void Update(){
		for(int i=0; i < Input.touchCount; i++){
			Touch t = Input.GetTouch(i);
			
			if(t.phase == TouchPhase.Began){		
				if(guiTexture.HitTest(t.position)){
					reloadsound[WeaponMan.soundNo].Play();
					if(PlayerPrefs.GetInt(Shoot.PlayerPrefAmmo) >= Shoot.RenewAmmoInRound){
						WeaponMan.curWeapon.animation.CrossFade(Shoot.Reload);
						Invoke("Reload", Shoot.reloadTime);
					}
				}
			}
		}
	}
		
	public void Reload () {
		// Example: a round size of 30 with 12 left gives fillAmmo 18, a full round of 30, and 18
		// taken from the reserve.
		fillAmmo = Shoot.RenewAmmoInRound-PlayerPrefs.GetInt(Shoot.PlayerPrefRound);
	 	PlayerPrefs.SetInt(Shoot.PlayerPrefRound, (PlayerPrefs.GetInt(Shoot.PlayerPrefRound) + fillAmmo));
	 	Shoot.down = false;
	 	PlayerPrefs.SetInt(Shoot.PlayerPrefAmmo, (PlayerPrefs.GetInt(Shoot.PlayerPrefAmmo) - (fillAmmo)));
	 	shootBtn.animation.Play("ShootUp");
	}
}
