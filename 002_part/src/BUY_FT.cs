/*
 * Shop purchase button for the flamethrower. When one touch begins on its texture and MONEY covers
 * FlameThrowerManager.PRICE (200), it pays, stores FT_Bought as 2, shows bought and reloads Shop.
 */
using UnityEngine;

public class BUY_FT : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// Unlike the CP button, this button hides itself once FT_Bought is 2.
		if (PlayerPrefs.GetInt("FT_Bought") == 2)
			gameObject.active = false;
		else
			gameObject.active = true;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				if(PlayerPrefs.GetInt("MONEY") >= FlameThrowerManager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- FlameThrowerManager.PRICE);
					PlayerPrefs.SetInt("FT_Bought", 2);
					
					bought.active = true;
					Application.LoadLevel("Shop");
				}
			}
			
		}
	}
}
