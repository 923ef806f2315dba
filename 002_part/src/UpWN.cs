/*
 * When adds is set, the next frame raises the static WeaponMan.weaponNo by one and clears adds.
 */
using UnityEngine;

public class UpWN : MonoBehaviour {

 public bool adds;

	 void Update () {

	if (adds == true){

	WeaponMan.weaponNo++;


	adds= false;

		}


		}

}
