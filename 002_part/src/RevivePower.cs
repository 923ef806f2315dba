/*
 * Shows the saved health pack count in this text and shows throwsd when packs remain or unact when
 * none do. Start grants one pack on first run, marked by FirstHealth.
 */
using UnityEngine;

[System.Serializable]
public class RevivePower : MonoBehaviour {

	public GameObject throwsd;
	public GameObject unact;
	public static int RevivePowerUp = 1;
	public Color Color1;

	// Use this for initialization
	public void Start () {
		if(PlayerPrefs.GetInt("FirstHealth") == 0){
			PlayerPrefs.SetInt("HealthPacks", 1);
			PlayerPrefs.SetInt("FirstHealth", 2);
		}
	}
	
	// Update is called once per frame
	public void Update () {
	guiText.text = PlayerPrefs.GetInt("HealthPacks").ToString();
		if(PlayerPrefs.GetInt("HealthPacks") == 0){
				throwsd.active = false;
				unact.active = true;
	
		}
		if(PlayerPrefs.GetInt("HealthPacks") > 0){
			throwsd.active = true;
			unact.active = false;

		}
	}
}
