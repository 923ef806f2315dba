/*
 * Shows the shared laser AMMO count and toggles the shoot buttons. At zero Shoot is hidden,
 * Shoot_Disabled is shown and EMPTY is set, and above zero the reverse. Negative counts are
 * clamped to zero first.
 */
using UnityEngine;

[System.Serializable]
public class lazerammo : MonoBehaviour {
	public static bool EMPTY;
	public static int AMMO = 10;
	public Color Color1;
	public GameObject Shoot;
	public GameObject Shoot_Disabled;
	
	// Use this for initialization
	public void Start () {
	
		AMMO = 10;
		guiText.material.color = Color1;

	}
	
	// Update is called once per frame
	public void Update () {
	if (AMMO < 0){
	AMMO = 0;
	Shoot_Disabled.active = true;
	}
	
	guiText.text = AMMO.ToString();
	if(AMMO == 0){
	
		Shoot.active = false;
		Shoot_Disabled.active = true;
		EMPTY = true;
	}
	
	if(AMMO > 0){
	Shoot.active = true;
	Shoot_Disabled.active = false;
	EMPTY = false;
	}
	
	
	}
}
