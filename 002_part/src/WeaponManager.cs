/*
 * Shows the loadout stored in PlayerPrefs, every frame. The WeaponManager key picks one of five
 * weapons, whose GUI and object are activated while the other four pairs are hidden. The
 * GrenadeManager key does the same for three grenade objects. Because this reruns each frame,
 * while a key holds a valid value, any other script that toggles these objects is overridden on
 * the next frame.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour {

	public GameObject Weapon1_GUI;
	public GameObject Weapon1_Object;

	public GameObject Weapon2_GUI;
	public GameObject Weapon2_Object;

	public GameObject Weapon3_GUI;
	public GameObject Weapon3_Object;
	
	public GameObject Weapon4_GUI;
	public GameObject Weapon4_Object;

	public GameObject Weapon5_GUI;
	public GameObject Weapon5_Object;
	
	public GameObject Grenade1;
	public GameObject Grenade2;
	public GameObject Grenade3;
	// Update is called once per frame
	void Update () {
	
		// Only values 1 to 5 change anything. GetInt returns 0 for a missing key, and then, like
		// any other value, every weapon is left as it was. For example, a value of 3 leaves only
		// Weapon3_GUI and Weapon3_Object active.
		if (PlayerPrefs.GetInt("WeaponManager") == 1)
		{
			
			Weapon1_GUI.active = true;
			Weapon1_Object.active = true;
			
			Weapon2_GUI.active = false;
			Weapon2_Object.active = false;

			Weapon3_GUI.active = false;
			Weapon3_Object.active = false;
			
			Weapon4_GUI.active = false;
			Weapon4_Object.active = false;

			Weapon5_GUI.active = false;
			Weapon5_Object.active = false;
		}

		if (PlayerPrefs.GetInt("WeaponManager") == 2)
		{
			
			Weapon1_GUI.active = false;
			Weapon1_Object.active = false;
			
			Weapon2_GUI.active = true;
			Weapon2_Object.active = true;
			
			Weapon3_GUI.active = false;
			Weapon3_Object.active = false;

			Weapon4_GUI.active = false;
			Weapon4_Object.active = false;

			Weapon5_GUI.active = false;
			Weapon5_Object.active = false;
		}
		
		if (PlayerPrefs.GetInt("WeaponManager") == 3)
		{
			
			Weapon1_GUI.active = false;
			Weapon1_Object.active = false;

			Weapon2_GUI.active = false;
			Weapon2_Object.active = false;

			Weapon3_GUI.active = true;
			Weapon3_Object.active = true;

			Weapon4_GUI.active = false;
			Weapon4_Object.active = false;

			Weapon5_GUI.active = false;
			Weapon5_Object.active = false;
		}
		
		if (PlayerPrefs.GetInt("WeaponManager") == 4)
		{
			
			Weapon1_GUI.active = false;
			Weapon1_Object.active = false;
			
			Weapon2_GUI.active = false;
			Weapon2_Object.active = false;
			
			Weapon3_GUI.active = false;
			Weapon3_Object.active = false;

			Weapon4_GUI.active = true;
			Weapon4_Object.active = true;

			Weapon5_GUI.active = false;
			Weapon5_Object.active = false;
		}
		
		if (PlayerPrefs.GetInt("WeaponManager") == 5)
		{
			
			Weapon1_GUI.active = false;
			Weapon1_Object.active = false;

			Weapon2_GUI.active = false;
			Weapon2_Object.active = false;
			
			Weapon3_GUI.active = false;
			Weapon3_Object.active = false;
			
			Weapon4_GUI.active = false;
			Weapon4_Object.active = false;

			Weapon5_GUI.active = true;
			Weapon5_Object.active = true;
		}
		
		// Values 1 to 3 select one grenade and hide the other two. Any other value, including 0
		// for an unset key, leaves the three grenades untouched.
		if (PlayerPrefs.GetInt("GrenadeManager") == 1)
		{
			
			Grenade1.active = true;
			Grenade2.active = false;
			Grenade3.active = false;

		}
		
		if (PlayerPrefs.GetInt("GrenadeManager") == 2)
		{
			
			Grenade1.active = false;
			Grenade2.active = true;
			Grenade3.active = false;
			
		}
		
		if (PlayerPrefs.GetInt("GrenadeManager") == 3)
		{
			
			Grenade1.active = false;
			Grenade2.active = false;
			Grenade3.active = true;
			
		}
	}
}
