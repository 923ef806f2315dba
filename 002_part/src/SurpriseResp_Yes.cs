/*
 * Handles a purchase button: a new touch costs 50 from the saved MONEY when at least 50 is stored,
 * hides Menu and @const, and raises the static IS flag. With less money it shows
 * InsufficientFundsGUI and @const instead.
 */
using UnityEngine;

/// <summary>
/// Surprise respawn yes.
/// </summary>
[System.Serializable]
public class SurpriseResp_Yes : MonoBehaviour {
	public GameObject InsufficientFundsGUI;
	public GameObject Menu;
	[System.NonSerialized]
	public static bool IS=false;
	public GameObject Give;
	public GameObject  @const;

	public void Update () {
		for(var i = 0; i < Input.touchCount; i = i + 1){
			Touch touch = Input.GetTouch( i );
			if(touch.phase==TouchPhase.Began ){
				if ( guiTexture.HitTest( touch.position)) {

					if(PlayerPrefs.GetInt("MONEY")>=50){
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-50);
						Menu.active=false;
						@const.active=false;
						IS=true;
						// The session MONEY also drops by 50, floored at zero, so 30 becomes 0 and
						// 80 becomes 30.
						if(MoneyManager.MONEY<=50){
							MoneyManager.MONEY=0;
						}
						if(MoneyManager.MONEY>50){
							MoneyManager.MONEY-=50;
						}
					}
					else if(PlayerPrefs.GetInt("MONEY")<50){
						InsufficientFundsGUI.active=true;
						Menu.active=false;
						@const.active=true;
					}
				}
			}
		}
	}
}
