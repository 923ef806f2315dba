/*
 * Each touch that begins on this GUI texture buys an upgrade for the weapon that
 * GunSwipe.purchDisplayNo shows. It subtracts DisplayPurch.price from the saved Diamonds and adds
 * one to that weapon's upgrade key. Display numbers 1 to 5 map to pistol, shotgun, chainsaw,
 * machinegun and scorcher; any other number changes nothing.
 */
using UnityEngine;

public class Upgrade : MonoBehaviour {

	 void Update () {

	 for (var i = 0; i < Input.touchCount; i++)
	{

     Touch touch = Input.GetTouch(i);


	if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){


		// Example: with Diamonds 100, price 30 and display 1, Diamonds becomes 70 and
		// PistolUpgrade goes from 0 to 1.
		if (GunSwipe.purchDisplayNo == 1){

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price);

		PlayerPrefs.SetInt("PistolUpgrade", PlayerPrefs.GetInt("PistolUpgrade") +1);

		}

		if (GunSwipe.purchDisplayNo == 2){

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price);
		
		PlayerPrefs.SetInt("ShotgunUpgrade", PlayerPrefs.GetInt("ShotgunUpgrade") +1);

		}

		if (GunSwipe.purchDisplayNo == 3){

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price);


		PlayerPrefs.SetInt("ChainsawUpgrade", PlayerPrefs.GetInt("ChainsawUpgrade") +1);

		}

		if (GunSwipe.purchDisplayNo == 4){

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price);

		PlayerPrefs.SetInt("MachinegunUpgrade", PlayerPrefs.GetInt("MachinegunUpgrade") +1);

		}



		if (GunSwipe.purchDisplayNo == 5){

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price);

		PlayerPrefs.SetInt("ScorcherUpgrade", PlayerPrefs.GetInt("ScorcherUpgrade") +1);

		}


			}
		}
		
		
		}

}
