/*
 * Shows the shared static AMMO count, reset to 5 on start, in this object's tinted GUI text. Each
 * frame it toggles Shoot, Shoot_Disabled and EMPTY by whether ammo remains.
 */
using UnityEngine;

[System.Serializable]
public class Ammo3 : MonoBehaviour {

	[System.NonSerialized]
	public static int AMMO = 5;
	public Color Color1;
	[System.NonSerialized]
	public static bool EMPTY;
	public GameObject Shoot;
	public GameObject Shoot_Disabled;

	public void Start () {
		AMMO = 5;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		// GrenadeLauhnch can push the count below zero, so it is clamped back to 0 here.
		if(AMMO<0) {
			AMMO=0;
			Shoot_Disabled.active=true;
		}
		
		
		gameObject.guiText.text = AMMO.ToString();
		if( AMMO == 0) {
			Shoot.active = false;
			Shoot_Disabled.active = true;
			EMPTY = true;
		}
		if( AMMO > 0) {
			Shoot.active = true;
			Shoot_Disabled.active = false;
			EMPTY = false;
		}
	}

}
