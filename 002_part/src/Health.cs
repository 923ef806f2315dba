/*
 * Tracks player health in the shared static LIVES, kept between 0 and 99, and handles Death-zone
 * triggers, automatic health-pack use and a low-health heartbeat. Each Update also maps health to
 * one of 11 HUD states shown through LivesGUI and BloodHalo. The static Freeze flag is read every
 * frame to switch the player's MSPFps_JS controller off or on. At zero health it runs the death
 * sequence: it hides the play GUI, plays the DeadCamera animation, saves weapon, score, XP and
 * high-score data, records the wave through Wave and shows the replay menu two seconds later
 * through End.
 */
using UnityEngine;

[System.Serializable]
public class Health : MonoBehaviour {
	[System.NonSerialized]
	public static int LIVES = 100;
	[System.NonSerialized]
	public static int LIVES_HUD = 10;
	public float timeDelay;
	public int life;
	[System.NonSerialized]
	public static bool DEAD=false;
	[System.NonSerialized]
	public static bool Freeze=false;
	public GameObject youdied;
	public GameObject GUI_Layout;
	public GameObject GUI_Layout2;
	[System.NonSerialized]
	public static bool LEAVE=false;
	public GameObject player;
	[System.NonSerialized]
	public static bool continueGame;
	[System.NonSerialized]
	public static bool endGame;
	public GameObject[]  LivesGUI;
	public GameObject finalblood;
	public GameObject cam;
	public AudioSource thump;
	public GameObject[] BloodHalo;
	public bool heart=false;
	public GameObject Splash;
	public int helps;
	public GameObject ReplayMenu;

	public bool jimjo=false;

	public bool kill=false;

	/// <summary>
	/// Static state persists across scene loads, so health, the HUD index and Freeze are reset
	/// here; the heartbeat source is found by the Heart tag.
	/// </summary>
	public void Start () {
		LIVES_HUD = 10;
		LIVES =100;
		Freeze=false;
		thump=(AudioSource)GameObject.FindWithTag("Heart").GetComponent(typeof(AudioSource));
	}

	public void OnTriggerEnter ( Collider other ) {
		// A Death-tagged trigger drops health straight to zero and marks the player dead.
		if (other.gameObject.tag=="Death") {
			LIVES = 0;
			DEAD = true;
			kill = true;
		}
	}


	public void Update () {
		helps = LIVES;
		// With health capped at 99, LIVES_HUD 10, which needs more than 98, is reached only at
		// exactly 99.
		if (LIVES >= 100) {
			LIVES = 99;
		}
		// A Death zone's kill holds until a revive brings health back.
		if (LIVES > 0) kill = false;
		// Below 15, one saved health pack is spent for +70, e.g. 10 becomes 80; not after a Death zone.
		if (LIVES < 15) { // get something from selling items menu
			if(PlayerPrefs.GetInt("HealthPacks")>0 && kill==false)
			{
				LIVES += 70;
				PlayerPrefs.SetInt("HealthPacks",PlayerPrefs.GetInt("HealthPacks")-1);
			}
			// heart lets the thump sound start at most once every three seconds, until BEAT clears
			// it.
			if(heart==false)
			{
				thump.Play();
				Invoke("BEAT",3);
					heart=true;
			}
		}
		if (Freeze == true) {
			(player.GetComponent(typeof(MSPFps_JS)) as MSPFps_JS).enabled = false;
		}
		else {
			(player.GetComponent(typeof(MSPFps_JS)) as MSPFps_JS).enabled = true;
		}
		for ( var i = 0; i < BloodHalo.Length; i++ ) {
			BloodHalo[i].active = false;
		}
		BloodHalo[LIVES_HUD].active = true;
		// Each step covers ten points, so 45 gives 4 and 95 gives 9.
		if (LIVES > 98) {
			LIVES_HUD = 10;
		}
		else if (LIVES > 90) {
			LIVES_HUD = 9;
		}
		else if (LIVES > 80) {
			LIVES_HUD = 8;
		}
		else if (LIVES > 70) {
			LIVES_HUD = 7;
		}
		else if (LIVES > 60) {
			LIVES_HUD = 6;
		}
		else if (LIVES > 50) {
			LIVES_HUD = 5;
		}
		else if (LIVES > 40) {
			LIVES_HUD = 4;
		}
		else if (LIVES > 30) {
			LIVES_HUD = 3;
		}
		else if (LIVES > 20) {
			LIVES_HUD = 2;
		}
		else if (LIVES > 10) {
			LIVES_HUD = 1;
		}
		else if (LIVES <= 0) {
			LIVES_HUD = 0;
		}
		if (LIVES < 0) {
			LIVES = 0;
		}
		updateLives(LIVES_HUD);
		// These steps repeat on every frame while health stays at zero.
		if (LIVES <= 0) {
			youdied.active = true;
			finalblood.active = true;
			GUI_Layout.active = false;
			Freeze = true;
			GUI_Layout2.active = false;
			Invoke("Wave",0);
			GameObject.FindWithTag("MainCamera").animation.CrossFade("DeadCamera");
			PlayerPrefs.SetInt("SelectedWeapon",WeaponMan.weaponNo);
			PlayerPrefs.SetInt("CurrentScore",AmountKilled.ZombiesKilled);
			// jimjo makes the Mode 1 XP award happen only once.
			if(PlayerPrefs.GetInt("Mode") ==1 && jimjo==false)
			{
				PlayerPrefs.SetInt("XP",PlayerPrefs.GetInt("XP")+AmountKilled.ZombiesKilled);
				PlayerPrefs.SetInt("thisXP",AmountKilled.ZombiesKilled);
				jimjo=true;
			}
			// A new high score also sets IsitaNewHIGHSCORE.BEATEN for other scripts to read.
			if(AmountKilled.ZombiesKilled > PlayerPrefs.GetInt("HighScore"))
			{
				PlayerPrefs.SetInt("HighScore",AmountKilled.ZombiesKilled);
				IsitaNewHIGHSCORE. BEATEN=true;
			}
			Invoke("End",2);
		}
	}

	/// <summary>
	/// Hides all eleven LivesGUI entries, then shows only the one at the given index; the parameter
	/// hides the static field of the same name.
	/// </summary>
	public void updateLives ( int LIVES_HUD ) {
		for ( var i = 0; i < 10 + 1; i = i + 1 ) {
			LivesGUI[i].active = false;
		}
		LivesGUI[LIVES_HUD].active = true;
	}

	public void End () {
		ReplayMenu.active=true;
	}

	/// <summary>
	/// Saves WAVE as 8 once the current wave reaches 8, and raises HIGH to the best wave reached.
	/// </summary>
	public void Wave () {
		if(Spawner.currentWave>=8)
		{
			PlayerPrefs.SetInt("WAVE",8);
		}
		if(Spawner.currentWave>PlayerPrefs.GetInt("HIGH")){
			PlayerPrefs.SetInt("HIGH",Spawner.currentWave);
		}

	}
	/// <summary>
	/// Adds one health point; the 99 cap is applied on the next Update.
	/// </summary>
	public void AutoHeal () {
			LIVES+=1;
	}
	public void BEAT () {
		heart=	false ;
	}
}
