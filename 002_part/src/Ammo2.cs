/*
 * Shows the shared static AMMO count, reset to 40 on start, in this object's tinted GUI text. Each
 * frame it toggles Shoot, Shoot_Disabled and the EMPTY flag by whether any ammo remains.
 */
using UnityEngine;

[System.Serializable]
public class Ammo2 : MonoBehaviour {
	[System.NonSerialized]
	public static int AMMO = 40;
	public Color Color1;
	[System.NonSerialized]
	public static bool EMPTY;
	public GameObject Shoot;
	public GameObject Shoot_Disabled;

	public void Start () {
		AMMO = 40;
		gameObject.guiText.material.color = Color1;
	}

	public void Update () {
		// A negative count is clamped to zero first, so -2 shows as 0 and counts as empty.
		if(AMMO<0)
		{
			AMMO=0;
			Shoot_Disabled.active=true;
		}
		
		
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
