/*
 * Each frame reads the saved Level and shows either the enabled or the disabled object of four
 * pairs, lab from level 3, fuel from 7, sew from 11 and time from 23.
 */
using UnityEngine;

public class Unlocker : MonoBehaviour {

	public GameObject labEnabled;

	public GameObject labDisabled;

	public GameObject sewEnabled;

	public GameObject sewDisabled;

	public GameObject fuelEnabled;

	public GameObject fuelDisabled;

	public GameObject timeEnabled;

	public GameObject timeDisabled;


	 void Update () {

	// A missing Level key reads as 0, so on a fresh install all four pairs show their disabled
	// object; at level 8 lab and fuel are enabled, sew and time disabled.
	if(PlayerPrefs.GetInt("Level") >= 3){


	labEnabled.active = true;

	labDisabled.active = false;

	}

	else {

	labEnabled.active = false;

	labDisabled.active = true;

		}

	if(PlayerPrefs.GetInt("Level") >= 7){

	fuelEnabled.active = true;

	fuelDisabled.active = false;

	}

	else {

	fuelEnabled.active = false;

	fuelDisabled.active = true;

		}



	if(PlayerPrefs.GetInt("Level") >= 11){

	sewEnabled.active = true;

	sewDisabled.active = false;

	}

	else {

	sewEnabled.active = false;

	sewDisabled.active = true;

		}


	if(PlayerPrefs.GetInt("Level") >= 23){

	timeEnabled.active = true;

	timeDisabled.active = false;

	}

	else {

	timeEnabled.active = false;

	timeDisabled.active = true;

		}


	}

}
