/*
 * Shop item selector for CP, whose static PRICE the CP buy button reads. A single touch on its
 * texture hides buy1 to buy5, then shows BUY or NOBUY from MONEY and CP_Bought.
 */
using UnityEngine;

public class CPManager : MonoBehaviour {

	
	
	public GameObject BUY;
	public GameObject NOBUY;
	
	public GameObject buy1;
	public GameObject buy2;
	public GameObject buy3;
	public GameObject buy4;
	public GameObject buy5;
	
	static public int PRICE = 100;
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				// At MONEY equal to PRICE this shows NOBUY, but the MONEY >= PRICE branch below
				// turns BUY back on; for example, 100 against 100 ends on BUY.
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
				
				// An owned item always ends on NOBUY, however much MONEY there is.
				if(PlayerPrefs.GetInt("CP_Bought") == 3)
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
