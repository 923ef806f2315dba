/*
 * Keeps the session coin total in static MONEY, zeroed on start and copied to moo each frame;
 * setting delete erases all PlayerPrefs on every frame.
 */
using UnityEngine;
/// <summary>
/// Money manager.
/// </summary>
[System.Serializable]
public class MoneyManager : MonoBehaviour {
	[System.NonSerialized]
	public static int MONEY=0;
	[System.NonSerialized]
	public static int WhenSpawn=0;
	public int moo;
	public bool delete=false;


	public void Start () {
		MONEY=0;
	}

	public void Update () {
		if(delete==true){
			PlayerPrefs.DeleteAll();
		}
		moo=MONEY;
	}
}
