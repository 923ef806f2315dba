/*
 * When a Player-tagged collider enters, adds 5 plus the saved Level to both session money and
 * saved XP, flags the coin sound, then removes the coin.
 */
using UnityEngine;

[System.Serializable]
public class CoinColliderDetect : MonoBehaviour {
	public GameObject plus1;
	public AudioSource ching;

	public void OnTriggerEnter ( Collider other ) {
		if (other.gameObject.tag =="Player") {
			// At Level 3 each pickup adds 8.
			MoneyManager.MONEY+=5+PlayerPrefs.GetInt("Level");
			PlayerPrefs.SetInt("XP",PlayerPrefs.GetInt("XP")+(5+PlayerPrefs.GetInt("Level")));
			coinching.ching = true;
			Destroy(gameObject);
		}
	}
}
