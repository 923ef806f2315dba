/*
 * Shop purchase button tied to GGManager.PRICE (25). When one touch begins on its texture with
 * enough MONEY, it pays, stores GG_Bought as 2, shows bought and reloads Shop.
 */
using UnityEngine;

public class BUY_GG : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// The button is active only when GG_Bought already equals 2.
		if (PlayerPrefs.GetInt("GG_Bought") == 2)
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
				if(PlayerPrefs.GetInt("MONEY") >= GGManager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- GGManager.PRICE);
					PlayerPrefs.SetInt("GG_Bought", 2);
					
					bought.active = true;
					Application.LoadLevel("Shop");
				}
			}
			
		}
	}
}
