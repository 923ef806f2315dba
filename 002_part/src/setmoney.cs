/*
 * While poo is true, erases all saved PlayerPrefs keys on every frame.
 */
using UnityEngine;

[System.Serializable]
public class setmoney : MonoBehaviour {
	public int SetMoney;
	public bool poo=false;

	public void Update () {
		if(poo==true){
			PlayerPrefs.DeleteAll();
		}
	}
}
