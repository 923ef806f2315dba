/*
 * Turns a tap on this GUI texture into a purchase of the item GunSwipe.purchDisplayNo currently
 * points at. Each touch that begins inside the texture subtracts DisplayPurch.price from the saved
 * Diamonds balance. Display numbers 1 to 5 then set a per-weapon key to a fixed value and mark
 * DisplayPurch.buyName as owned. Numbers 6 and 7 each add one grenade or one health pack.
 */
using UnityEngine;

[System.Serializable]
public class PurchaseItem : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
		// Each touch that begins on the button in the same frame makes its own purchase, so two
		// fingers landing together buy twice.
		for(int i=0; i < Input.touchCount; i++){
			Touch btn = Input.GetTouch(i);
			
			if(btn.phase == TouchPhase.Began){ 
				if(guiTexture.HitTest(btn.position)){			

					// purchDisplayNo holds a single value, so at most one branch runs per touch; a
					// value outside 1 to 7 changes no key.
					if(GunSwipe.purchDisplayNo == 1){
						// Example: Diamonds 50 and price 20 leave a saved balance of 30.
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("P_Yes", 2);
						PlayerPrefs.SetInt(DisplayPurch.buyName, 1);
					}
					if(GunSwipe.purchDisplayNo == 2){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("SG_Yes", 3);
						PlayerPrefs.SetInt(DisplayPurch.buyName, 1);
					}
					if(GunSwipe.purchDisplayNo == 3){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("CS_Yes", 4);
						PlayerPrefs.SetInt(DisplayPurch.buyName, 1);
					}
					if(GunSwipe.purchDisplayNo == 4){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("MG_Yes", 5);
						PlayerPrefs.SetInt(DisplayPurch.buyName, 1);
					}
					if(GunSwipe.purchDisplayNo == 5){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("FT_Yes", 6);
						PlayerPrefs.SetInt(DisplayPurch.buyName, 1);
					}
				
					if(GunSwipe.purchDisplayNo == 6){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("GrenadeAmmo", (PlayerPrefs.GetInt("GrenadeAmmo") + 1));
						
					}
				
					if(GunSwipe.purchDisplayNo == 7){
						PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") - DisplayPurch.price));
						PlayerPrefs.SetInt("HealthPacks", (PlayerPrefs.GetInt("HealthPacks") + 1));
	
					}
				}
			}
		}		
	}
}
