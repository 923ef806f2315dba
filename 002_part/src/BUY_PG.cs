/*
 * Shop purchase button tied to PlasmaManager.PRICE (399). When one touch begins on its texture
 * with enough MONEY, it pays, stores PG_Bought as 4, shows bought and reloads Shop.
 */
using UnityEngine;

public class BUY_PG : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// The button is active only when PG_Bought already equals 4.
		if (PlayerPrefs.GetInt("PG_Bought") == 4)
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
				if(PlayerPrefs.GetInt("MONEY") >= PlasmaManager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- PlasmaManager.PRICE);
					PlayerPrefs.SetInt("PG_Bought", 4);
					
					bought.active = true;
					Application.LoadLevel("Shop");
				}
			}
			
		}
	}
}
