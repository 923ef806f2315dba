/*
 * When exactly one finger newly touches this GUI texture, adds 900 to the saved MONEY value on
 * that same frame.
 */
using UnityEngine;

[System.Serializable]
public class RadGive : MonoBehaviour {
	public bool up=false;

	public void Update () {
		if(Input.touchCount==1){
			Touch touch = Input.touches[0];
			if(touch.phase ==TouchPhase.Began){
				if(guiTexture.HitTest(touch.position)){
					up=true;
				}
			}
		}
		
		if(up){
			PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+900);
			up=false;
		}
	}
}
