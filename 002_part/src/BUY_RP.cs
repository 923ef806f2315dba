/*
 * Shop purchase button tied to RPmanager.PRICE. When one touch begins on its texture with enough
 * MONEY, it pays, stores RP_Bought as 2, shows bought and reloads Shop.
 */
using UnityEngine;

public class BUY_RP : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// The button is active only when RP_Bought already equals 2.
		if (PlayerPrefs.GetInt("RP_Bought") == 2)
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
				if(PlayerPrefs.GetInt("MONEY") >= RPmanager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- RPmanager.PRICE);
					PlayerPrefs.SetInt("RP_Bought", 2);
					
					bought.active = true;
					Application.LoadLevel("Shop");
				}
			}
			
		}
	}
}
