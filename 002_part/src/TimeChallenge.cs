/*
 * Runs a timed survival round. Update picks a random zombie prefab and one of seven spawn points
 * each frame, SpawnEnemies reschedules itself every timer seconds, and TimeChange shortens timer.
 * When the shared TimeCount.over flag turns true, it freezes ZombieAI and Health and pays the
 * reward once, and End then loads the Menu scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TimeChallenge : MonoBehaviour {

public Transform[] pos1;
public Transform[] pos2;
public Transform[] pos3;
public int rand1;
public int rand2;
public int rand3;
public GameObject GUI1;
public GameObject GUI2;
public GameObject splash;
public GameObject FixGUI;

public GameObject skull;
public GameObject MC;



public GameObject currentzombie;

	//Kordinatlar.
public GameObject currentpoint;
public GameObject point1;
public GameObject point2;
public GameObject point3;
public GameObject point4;
public GameObject point5;
public GameObject point6;
public GameObject point7;


//------------------//
public GameObject zombie1;
public GameObject zombie2;
public GameObject zombie3;
public GameObject zombie4;
//------------------//
public AudioSource win;
public int rangen;
public float timer;
public int SpawnInt;

public bool adam;
	public virtual void Start () {
	// The first enemy spawns after 1 second, the next timer seconds after each spawn.
	timer = 5;
	// TimeChange runs at once and then every 5 seconds, so timer is already 4.75 at the first
	// spawn, and sixteen calls bring it down to 1 at 75 seconds.
	InvokeRepeating("TimeChange" , 0 , 5);

	Invoke("SpawnEnemies" , 1);
	FixGUI.active = true;
	Invoke("Place" , 0.1f);
	rand1 = UnityEngine.Random.Range(1 , 4);
	rand2 = UnityEngine.Random.Range(1 , 4);
	rand3 = UnityEngine.Random.Range(1 , 4);
	skull.active = false;
	}
	public virtual void SpawnEnemies ()
{
	// Schedules the next spawn with the current timer before spawning, and uses whatever
	// currentzombie and currentpoint Update chose last.
	Invoke("SpawnEnemies" , timer);
	Instantiate(currentzombie , currentpoint.transform.position , transform.rotation);
}

	public virtual void Update () {
	if(TimeCount.over)
	{
		MC.active = true;
		GUI1.active = false;
		GUI2.active = false;

		ZombieAI.DEAD = true;
		Health.Freeze = true;

		//Objective logic.
		if(!adam)
		{
		Invoke("End" , 2);
		PlayerPrefs.SetInt("XP" , PlayerPrefs.GetInt("XP") + 200);
		PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") + 50);


		PlayerPrefs.SetInt("thisXP" , 200);
		win.Play();
		adam= true;
		}
		
			}	

	// Range(1, 100) gives 1 to 99. Zombie1, zombie2 and zombie3 each take 30 of those values and
	// zombie4 takes 3, while 94 to 99 keep the previous choice.
	rangen = UnityEngine.Random.Range(1 , 100);
	if(rangen >= 1 && rangen <= 30)
	{
	currentzombie = zombie1;
	}
		if(rangen >= 31 && rangen <= 60)
	{
	currentzombie = zombie2;
	}
		if(rangen >= 61 && rangen <= 90)
	{
	currentzombie =  zombie3;
	}
			if(rangen >= 91 && rangen <= 93)
	{
	currentzombie =  zombie4;
	}
	
	//Spawn obje logic.
	SpawnInt = UnityEngine.Random.Range(1 , 8);
	if(SpawnInt == 1)
	{
	currentpoint =point1;
	}
		if(SpawnInt == 2)
	{
	currentpoint =point2;
	}
	if(SpawnInt == 3)
	{
	currentpoint =point3;
	}
	if(SpawnInt == 4)
	{
	currentpoint =point4;
	}
	if(SpawnInt == 5)
	{
	currentpoint =point5;
	}
	if(SpawnInt == 6)
	{
	currentpoint =point6;
	}
	if(SpawnInt == 7)
	{
	currentpoint =point7;
	}
	}

public virtual void End()
{
	// The counter rises by one on each End call. Starting from 0, the seventh call sees 6, adds 5
	// to GameTime and resets the counter.
	if(PlayerPrefs.GetInt("GameTimeControl") > 5)
	{
	PlayerPrefs.SetInt("GameTime" , PlayerPrefs.GetInt("GameTime") + 5);
	PlayerPrefs.SetInt("GameTimeControl" , 0);
	}
	else
	{
	PlayerPrefs.SetInt("GameTimeControl" , PlayerPrefs.GetInt("GameTimeControl") + 1);
	}
splash.active = true;
Application.LoadLevel("Menu");
}

	public virtual void TimeChange (){
	// Spawning speeds up to one enemy a second at most, never one every frame.
	if(timer > 1) timer  -= 0.25f;
	}
	public virtual void Splash (){
	ThisGame.Splash = true;
	}
}
