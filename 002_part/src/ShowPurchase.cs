/*
 * Starts an in-app purchase when a touch begins on this object's GUI texture. is500 picks the 500
 * or 1500 diamond pack, and the stored Buy500 or Buy1500 count of 0 to 2 picks which of three
 * product ids is bought. Any other value buys nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowPurchase : MonoBehaviour {

public bool is500;
public bool jim;

	public void Update () {
	
        for (int a = 0;a<Input.touchCount;a++) {
        Touch t =Input.GetTouch(a);

       if (t.phase==TouchPhase.Began && guiTexture.HitTest(t.position)) {
      
       if (is500) {

if (PlayerPrefs.GetInt("Buy500")==0) AndroidPurchases.PurchaseItem("500diamonds");
       if (PlayerPrefs.GetInt("Buy500")==1) AndroidPurchases.PurchaseItem("500diamonds2");
       if (PlayerPrefs.GetInt("Buy500")==2) AndroidPurchases.PurchaseItem("500diamonds3");

} else {

if (PlayerPrefs.GetInt("Buy1500")==0) AndroidPurchases.PurchaseItem("1500diamonds");
       if (PlayerPrefs.GetInt("Buy1500")==1) AndroidPurchases.PurchaseItem("1500diamonds2");
       if (PlayerPrefs.GetInt("Buy1500")==2) AndroidPurchases.PurchaseItem("1500diamonds3");


}
      
}
      
      }
	}
}
