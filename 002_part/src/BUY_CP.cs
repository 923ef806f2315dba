/*
 * Shop purchase button for the CP item. When a single touch begins on its GUI texture and MONEY
 * covers CPManager.PRICE, it pays the price, stores CP_Bought as 3 and shows bought.
 */
using UnityEngine;

public class BUY_CP : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// The button stays active only when CP_Bought already holds 3.
		if (PlayerPrefs.GetInt("CP_Bought") == 3)
			gameObject.active = true;
		else
			gameObject.active = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				if(PlayerPrefs.GetInt("MONEY") >= CPManager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- CPManager.PRICE);
					PlayerPrefs.SetInt("CP_Bought", 3);
					
					bought.active = true;
					
					// Reloading Shop makes the shop objects run Start again with the new prefs;
					// for example, 150 MONEY leaves 50.
					Application.LoadLevel("Shop");
					
				}
			}
			
		}
	}
}
