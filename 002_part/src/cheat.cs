/*
 * Counts new single-finger taps on this GUI texture. On the twentieth it submits the saved Level,
 * HIGH and TZK values to leaderboards through GPGSUnityPlugin, writes fixed values to the five
 * weapon keys and adds 100 XP through Add.
 */
using UnityEngine;

[System.Serializable]
public class cheat : MonoBehaviour {
	public int taps;
	public bool up=false;

	public void Update () {
		if(Input.touchCount==1){
			Touch touch = Input.touches[0];
			if(touch.phase ==TouchPhase.Began){
				if(guiTexture.HitTest(touch.position)){
					taps++;
				}
			}
		}
		
		if(taps==20)up=true;
		if(up){
			// Raising taps past 20 stops this block from running again, since later taps only
			// count upward.
			taps++;
			up=false;
			GPGSUnityPlugin.SubmitScoreImmediate("LEADERBOARD_ID_LEVEL",PlayerPrefs.GetInt("Level"));
			GPGSUnityPlugin.SubmitScoreImmediate("LEADERBOARD_ID_HIGH",PlayerPrefs.GetInt("HIGH"));
			GPGSUnityPlugin.SubmitScoreImmediate("LEADERBOARD_ID_TZK",PlayerPrefs.GetInt("TZK"));
			PlayerPrefs.SetInt("FT_Yes",6);
			PlayerPrefs.SetInt("MG_Yes",5);
			PlayerPrefs.SetInt("CS_Yes",4);
			PlayerPrefs.SetInt("SG_Yes",3);
			PlayerPrefs.SetInt("P_Yes",2);
			Invoke("Add",0);
		}
	}

	public void Add () {
		CancelInvoke("Add");
		PlayerPrefs.SetInt("XP",PlayerPrefs.GetInt("XP")+100);

	}
}
