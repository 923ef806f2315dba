/*
 * Shows the shared static AMMO count in this object's tinted GUI text, resetting it to 5 on start.
 * Each frame it shows Shoot while ammo remains, or Shoot_Disabled and the EMPTY flag at zero.
 */
using UnityEngine;

[System.Serializable]
public class Ammo : MonoBehaviour {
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
