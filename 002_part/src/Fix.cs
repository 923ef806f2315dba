/*
 * Runs the fuel-repair mode by placing three repair objects, dropping fuel cans and spawning
 * enemies until three repairs are done. Start resets the shared counters and schedules Place,
 * TimeChange and SpawnEnemies. Each frame, Update picks the next enemy type and spawn point, and
 * SpawnEnemies uses them when its timer fires. Other scripts steer the mode through the static
 * fields: newFuel asks for a new can, FUEL reveals the next repair object, and amountFixed
 * reaching 3 brings the win, the reward and a return to the menu.
 */
using UnityEngine;

public class Fix : MonoBehaviour
{
	public static int amountFixed;
	
	public GameObject FixObj1;
	public GameObject FixObj2;
	public GameObject FixObj3;
	
	public Transform [] pos1;
	public Transform [] pos2;
	public Transform [] pos3;

	public int rand1;
	public int rand2;
	public int rand3;

	public Transform [] canSpawn;

	public GameObject splash;

	public GameObject FixGUI;
	public GameObject skull;
	public GameObject MC;

	public GameObject currentzombie;
	public GameObject currentpoint;

	public GameObject fuelCan;

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject point6;
	public GameObject point7;
	
	public GameObject zombie1;
	public GameObject zombie2;
	public GameObject zombie3;
	public GameObject zombie4;

	public AudioSource win;
	
	public static bool FUEL;
	public static bool newFuel;
	
	public int SpawnInt;
	public int rangen;

	public float timer;

	public bool adam;

	public bool roof;
	public bool canSpawnA;
	
	public	static int amountInLevel;

	public GameObject GUI1;
	public GameObject GUI2;

	public bool ifSewer;

	void Start () 
	{
		amountInLevel = 0;
		
		canSpawnA = true;

		amountFixed = 0;

		newFuel = true;

		timer = 6;

		// Every 12 seconds, starting now, TimeChange shortens the spawn delay by 0.2.
		InvokeRepeating("TimeChange", 0f , 12f);

		// One enemy spawns 1 second in, then one timer seconds after each spawn.
		Invoke("SpawnEnemies", 1f);

		FixGUI.active = true;

		// Each index is 1, 2 or 3, since the upper bound of the int Random.Range is exclusive, so
		// element 0 of pos1, pos2 and pos3 is never chosen.
		rand1 = Random.Range(1,4);	
		rand2 = Random.Range(1,4);	
		rand3 = Random.Range(1,4);	
		
		Invoke("Place", 0.01f);

		skull.active = false;
	}
	
	void SpawnEnemies ()
	{
		// Rescheduling comes first, so the chain keeps running while canSpawnA is false. The delay
		// is read now, so from 6 it reaches its floor of about 1 after some 25 steps, roughly five
		// minutes.
		Invoke("SpawnEnemies", timer);
		if(canSpawnA)
		{
			amountInLevel ++;
			// Uses the enemy and point picked by the most recent Update.
			Instantiate(currentzombie, currentpoint.transform.position ,transform.rotation );
		}
	}

	void Update () 
	{
		// Only roof levels cap spawning, pausing it while amountInLevel is above 10 and resuming
		// it once the count is 10 or less.
		if(roof)
			if(amountInLevel > 10)
				canSpawnA = false;
			else
				canSpawnA = true;

		if(newFuel)
		{
			// Element 0 of canSpawn is skipped because the lower bound starts at 1.
			Instantiate(fuelCan ,canSpawn[Random.Range(1, canSpawn.Length)].transform.position ,transform.rotation );
			newFuel = false;
		}

		// rangen runs from 1 to 99, with 1–30 giving zombie1, 31–60 zombie2, 61–90 zombie3 and
		// 91–93 zombie4. Values 94–99 match nothing, so for example 97 keeps the previous frame's
		// enemy.
		rangen = Random.Range(1, 100);
		
		if(rangen >= 1 && rangen <= 30 )
			currentzombie = zombie1;

		if(rangen >= 31 && rangen <= 60 )
			currentzombie = zombie2;
		
		if(rangen >= 61 && rangen <= 90 )
			currentzombie = zombie3;
		
		if(rangen >= 91 && rangen <= 93 )
			currentzombie = zombie4;

		// SpawnInt runs from 1 to 7, so all seven points are equally likely.
		SpawnInt = Random.Range(1, 8);

		if(SpawnInt == 1)
			currentpoint = point1;
		
		if(SpawnInt == 2)
			currentpoint = point2;
		
		if(SpawnInt == 3)
			currentpoint = point3;
		
		if(SpawnInt == 4)
			currentpoint = point4;
		
		if(SpawnInt == 5)
			currentpoint = point5;
		
		if(SpawnInt == 6)
			currentpoint = point6;
		
		if(SpawnInt == 7)
			currentpoint = point7;
		

		// This stays true on every later frame, so the effects below repeat, while adam lets the
		// reward, sound and scene load happen once.
		if(Fix.amountFixed == 3)
		{
			MC.active = true;

			CansLeft.cansLeftH = 0;
			ZombieAI.DEAD = true;
			Health.Freeze = true;

			GUI1.active = false;
			GUI2.active = false;

			if(!adam)
			{
				Invoke("Load" , 2);
				win.Play();

				PlayerPrefs.SetInt("XP" , PlayerPrefs.GetInt("XP") + 150);
				PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") + 25);
				PlayerPrefs.SetInt("thisXP" , 150);
				adam = true;

			}
		}

		if(FUEL)
		{
			// The object shown depends on the repairs already done: with amountFixed at 1, FixObj2
			// appears and the HUD count becomes 2.
			if(amountFixed == 0)
			{
				FixObj1.active = true;
				CansLeft.cansLeftH = 3;

			}

			if(amountFixed == 1)
			{
				FixObj2.active = true;
				CansLeft.cansLeftH = 2;

			}

			if(amountFixed == 2)
			{
				FixObj3.active = true;
				CansLeft.cansLeftH = 1;
			}

			FUEL = false;
		}
		
		



	}

	void Load()
	{
		splash.active = true;
		Application.LoadLevel("Menu");
	}

	/// <summary>
	/// Only x and z come from the chosen marker, so each object keeps its own height. Sewer levels
	/// keep the scene's placement.
	/// </summary>
	void Place()
	{
		if(!ifSewer)
		{
		Vector3 p1 = FixObj1.transform.position;
		p1.x = pos1[rand1].position.x;
		p1.z = pos1[rand1].position.z;
		FixObj1.transform.position = p1;

		Vector3 p2 = FixObj2.transform.position;
		p2.x = pos2[rand2].position.x;
		p2.z = pos2[rand2].position.z;
		FixObj2.transform.position = p2;

		Vector3 p3 = FixObj3.transform.position;
		p3.x = pos3[rand3].position.x;
		p3.z = pos3[rand3].position.z;
		FixObj3.transform.position = p3;
		}
	}

	void TimeChange()
	{
		// Spawning speeds up to one enemy a second at most, never one every frame.
		if(timer > 1) timer -= 0.2f;
	}

	void Splash ()
	{
		ThisGame.Splash = true;
	}
}
