/*
 * Shows ach two seconds after Start only when the saved WAVE is 8, then sets WAVE to 9 so it
 * appears once.
 */
using UnityEngine;

[System.Serializable]
public class Achieved : MonoBehaviour {
	public GameObject ach;
	public bool oh;

	public void Start() {
		if(PlayerPrefs.GetInt("WAVE") == 8){
			PlayerPrefs.SetInt("WAVE", 9);
			Invoke("Ach", 2f);
			oh = true;
		}else{
			ach.active = false;
			oh = false;
		}
	}
	
	public void Ach(){
		CancelInvoke("Ach");
		ach.active = true;
	}
}
