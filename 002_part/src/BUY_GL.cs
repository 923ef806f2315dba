/*
 * Shop purchase button tied to GLManager.PRICE (299). When one touch begins on its texture with
 * enough MONEY, it pays, stores GL_Bought as 5, shows bought and reloads Shop.
 */
using UnityEngine;

public class BUY_GL : MonoBehaviour {

	
	
	public GameObject bought;
	public GameObject Price;
	
	
	
	// Use this for initialization
	void Start () {
		
		// The button is active only when GL_Bought already equals 5.
		if (PlayerPrefs.GetInt("GL_Bought") == 5)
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
				if(PlayerPrefs.GetInt("MONEY") >= GLManager.PRICE)
				{
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")- GLManager.PRICE);
					PlayerPrefs.SetInt("GL_Bought", 5);
					
					bought.active = true;
					Application.LoadLevel("Shop");
				}
			}
			
		}
	}
}
