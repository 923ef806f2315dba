/*
 * Shows the shared static FireAmmo count, reset to 10 on start, in tinted GUI text.
 * FlameThrowerShoot lowers it and RelaodGas refills it, while each frame here toggles Shoot,
 * Shoot_Disabled and EMPTY by whether any remains.
 */
using UnityEngine;

[System.Serializable]
public class FireAmmo : MonoBehaviour {
	[System.NonSerialized]
	public static int AMMO = 10;
	public Color Color1;
	[System.NonSerialized]
	public static bool EMPTY;
	public GameObject Shoot;
	public GameObject Shoot_Disabled;

	public void Start () {
		AMMO = 10;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		gameObject.guiText.text = AMMO.ToString();
		if( AMMO == 0)
		{
			Shoot.active = false;
			Shoot_Disabled.active = true;
			EMPTY = true;
		}
		if( AMMO > 0)
		{
			Shoot.active = true;
			Shoot_Disabled.active = false;
			EMPTY = false;
		}
	}

}
