/*
 * On a single-touch tap of this GUI texture, hides the five buy objects and shows either BUY or
 * NOBUY, judged from the saved MONEY and RP_Bought preferences against the static PRICE.
 */
using UnityEngine;

[System.Serializable]
public class RPmanager : MonoBehaviour
{

public GameObject BUY;



public GameObject NOBUY;


public GameObject buy1;

public GameObject buy2;

public GameObject buy3;

public GameObject buy4;

public GameObject buy5;

public static int PRICE = 40;


	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0];
		if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{
			
			if(PlayerPrefs.GetInt("MONEY") <= PRICE )
			
			{
			BUY.active = false;
			NOBUY.active = true;
			}
			buy1.active = false;
			buy2.active = false;
			buy3.active = false;
			buy4.active = false;
			buy5.active = false;
			
			// An RP_Bought of 2 shows NOBUY whatever the money. Otherwise, MONEY exactly equal to
			// PRICE (40) first takes the NOBUY branch above, and this check then flips it to BUY.
			if (PlayerPrefs.GetInt("RP_Bought") == 2)
			{
				NOBUY.active = true;
				BUY.active = false;
			}
			else
			if (PlayerPrefs.GetInt("MONEY") >= PRICE)
			{
				NOBUY.active = false;
				BUY.active = true;
			}
			
			
		}
		}
	}
}
