/*
 * Countdown clock: TakeTime runs once a second to lower seconds, and Update rolls a minute into 59
 * seconds, shows minutes:seconds in guiText, and sets the static over flag once at 0:0.
 */
using UnityEngine;

public class TimeCount : MonoBehaviour {

	public static int GameTimes;

	public int minutes;

	public int seconds;

	public static bool over;

	public int excess;

	public bool jo = false;


	void Start () {

	over = false;

	InvokeRepeating("TakeTime", 0,1);


	// On first run GameTime is saved as 1, so the clock starts at 1:59.
	if (PlayerPrefs.GetInt("PlayedAlreadyG") == 0){

			PlayerPrefs.SetInt("GameTime", 1);

			PlayerPrefs.SetInt("PlayedAlreadyG", 1);

				}

	seconds = 59;

	minutes = PlayerPrefs.GetInt("GameTime");
	}


	void Update () {

		if (minutes >= 1 && seconds <= 0){

		seconds = 59;

		minutes--;

		}


			if (minutes == 0 && seconds == 0 && jo == false){

			over = true;

			jo = true;

			}



		// Seconds are not zero-padded, so five seconds left shows as 0:5.
		gameObject.guiText.text = ("" + minutes + ":" + seconds);



		}



	public void TakeTime (){

	if (minutes > 0 || seconds > 0)
	seconds--;	
	
	}

}
