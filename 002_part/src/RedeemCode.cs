using UnityEngine;

[System.Serializable]
public class RedeemCode : MonoBehaviour {
	public static string inputText;
	private TouchScreenKeyboard keyboard;

	public GameObject textBoxGUI;
	public static bool showing;
	
	// Use this for initialization
	public void Start () {
		Time.timeScale = 1;
		inputText = string.Empty;
		
	}
	// Update is called once per frame
	public void Update () {
		if(null != keyboard)
			inputText = keyboard.text;
		if(Input.touchCount == 1){
			Touch tch = Input.touches[0];
			if(tch.phase == TouchPhase.Began){
				if(guiTexture.HitTest(tch.position)){
					inputText = string.Empty;
					textBoxGUI.active = true;
					#if UNITY_EDITOR
					 keyboard = TouchScreenKeyboard.Open(inputText, TouchScreenKeyboardType.Default, false, false, false, false, "Enter the Code into here:");  
					#elif UNITY_ANDROID
					keyboard = TouchScreenKeyboard.Open(inputText);  
					#endif
				}
			}
		}
	}
}
