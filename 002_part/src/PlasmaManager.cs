/*
 * Shop item selector whose static PRICE of 399 BUY_PG reads. A single touch on its texture hides
 * buy1 to buy5, then shows BUY or NOBUY from MONEY and PG_Bought.
 */
using UnityEngine;

public class PlasmaManager : MonoBehaviour {

	
	
	public GameObject BUY;
	public GameObject NOBUY;
	
	public GameObject buy1;
	public GameObject buy2;
	public GameObject buy3;
	public GameObject buy4;
	public GameObject buy5;
	
	static public int PRICE = 399;
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				// At exactly 399 this shows NOBUY, but the MONEY >= PRICE branch below turns BUY
				// back on, so 399 ends on BUY.
				if(PlayerPrefs.GetInt("MONEY") <= PRICE)
				{
					
					BUY.active = false;
					NOBUY.active= true;
					
					
				}
				
				buy1.active = false;
				buy2.active = false;
				buy3.active = false;
				buy4.active = false;
				buy5.active = false;
				
				// When PG_Bought is 4, NOBUY wins regardless of MONEY.
				if(PlayerPrefs.GetInt("PG_Bought") == 4)
				{
					NOBUY.active= true;
					BUY.active = false;
					
				}
				
				else if(PlayerPrefs.GetInt("MONEY") >= PRICE)
				{
					BUY.active = true;
					NOBUY.active= false;
					
					
				}
				
				
				
				
			}
			
		}
	}
}
