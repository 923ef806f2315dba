/*
 * Runs a wave-based enemy spawner. Start resets the counters, and Update then schedules WAVE,
 * which sizes the current wave, updates the wave UI and starts a repeating SpawnEnemies call.
 * Every frame Update also picks a random spawn point and enemy prefab, so each spawn uses the most
 * recent picks. Update stops spawning when the wave's count is reached, and once killed equals the
 * wave size it advances currentWave and schedules WAVE again. The fields killed, currentWave and
 * LEFT are static, so all instances share them, as does any code that reads them.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
	public Camera CameraMain;
	/// <summary>
	/// Update clears this at the start of each frame, so a true value lasts only until this
	/// spawner's next Update.
	/// </summary>
	public static bool	StaticIs;
	public GameObject currentzombie;
	public int timeDelay = 5;
	public int rangen;
	public GameObject zombie1;
	public GameObject zombie2;
	public GameObject zombie3;
	public GameObject zombie4;



	/// <summary>
	/// Picks the WAVE branch and is the index into both WAVEGUI and WaveInfo.
	/// </summary>
	public static int	currentWave;
	/// <summary>
	/// A field initializer copies the static killed at construction, and Start then sets this to 0.
	/// </summary>
	public int alive = killed;
	public static int LEFT;
	/// <summary>
	/// Copied from LEFT only when the component is constructed, so it is not refreshed when LEFT
	/// changes.
	/// </summary>
	public int poo = LEFT;
	public GameObject currentpoint;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject point6;
	public GameObject point7;

	public GameObject UPistol;
	public GameObject UShot;
	public GameObject UChain;
	public GameObject UMachine;
	public GameObject UFlame;

	public int SpawnInt;
	public GameObject[]	WaveInfo;


	public int	zombiesInWave;
	public int	amountSpawned;
	/// <summary>
	/// Counts tenths of a second, because ElapsedTimeCounter adds 1 every 0.1 s; each wave resets
	/// it to 0.
	/// </summary>
	public float elapsedTime;
	public bool startSpawn;

	public GameObject[]	WAVEGUI;

	public bool isSelected;
	public float TriangularTest;
	public float ThresholdNow;



	/// <summary>
	/// Within this class it is only reset to zero and compared against zombiesInWave.
	/// </summary>
	public static int killed;
	
	public GameObject TimerWave;
	public AudioSource wavesound;


	public void Update () {
		// This is the number of enemies still to kill in this wave; for example, a wave of 10 with
		// 3 killed gives LEFT = 7.
		LEFT = zombiesInWave - killed;
		if (StaticIs)
			StaticIs = false;

		// The integer Random.Range excludes its upper bound, so this yields 1 to 7, and each value
		// selects one of the seven points with equal chance.
		SpawnInt = Random.Range(1, 8);
		
		if (SpawnInt == 1)
			currentpoint = point1;
		if (SpawnInt == 2)
			currentpoint = point2;
		if (SpawnInt == 3)
			currentpoint = point3;
		if (SpawnInt == 4)
			currentpoint = point4;
		if (SpawnInt == 5)
			currentpoint = point5;
		if (SpawnInt == 6)
			currentpoint = point6;
		if (SpawnInt == 7)
			currentpoint = point7;


		// Clearing the flag right after scheduling WAVE keeps later frames from queuing it again.
		if (startSpawn)
		{
			Invoke("WAVE", 0);
			startSpawn = false;
		}

		
		// The zombiesInWave > 0 guard keeps this from firing before wave 1 is sized, while both
		// counts are still 0.
		if (zombiesInWave > 0 && amountSpawned == zombiesInWave)
		{
			CancelInvoke("SpawnEnemies");
		}
		
		// Raising zombiesInWave makes killed unequal to it, so this branch cannot fire again
		// before WAVE resets the counters. For example, wave 1 ends at 5 killed of 5, this makes
		// it 6 with currentWave 2, and WAVE then sets the size to 10. After wave 20, no WAVE
		// branch matches, so no further enemies are spawned.
		if (amountSpawned > 0 && killed == zombiesInWave)
		{
			zombiesInWave ++;
			currentWave ++;
			startSpawn = true;
						
		}
		
		// The integer range gives 1 to 99, so zombie1, zombie2 and zombie3 each cover 30 values
		// and zombie4 covers 3. Values 94 to 99 match no branch, so currentzombie keeps its
		// earlier pick.
		rangen = Random.Range(1, 100);
		
		if(rangen >= 1 && rangen <= 30)
		currentzombie = zombie1;
		if (rangen >= 31 && rangen <= 60)
		currentzombie = zombie2;
		if (rangen > 60 && rangen <= 90)
		currentzombie = zombie3;
		if (rangen >= 91 && rangen <= 93)
		currentzombie = zombie4;
		
	}

	public void Start ()
	{
		currentWave = 1;
		startSpawn = true;
		alive = 0;
		zombiesInWave = 0;
		amountSpawned = 0;
		killed = 0;
		// Starts the tenth-of-a-second timer that runs for the life of the component.
		InvokeRepeating("ElapsedTimeCounter", 0, 0.1f);
	}
	

	/// <summary>
	/// Uses the prefab and point picked in the most recent Update, with the spawner's own rotation.
	/// </summary>
	public void SpawnEnemies()
	{
				
		Instantiate(currentzombie, currentpoint.transform.position, transform.rotation);
		amountSpawned ++;
	}

	/// <summary>
	/// Each branch hides every WaveInfo entry and shows the one at index currentWave. It shows
	/// WAVEGUI[currentWave], so both arrays need at least currentWave + 1 entries, which for wave
	/// 20 means 21. It also zeroes the timer and counters, sets the wave size and starts spawning.
	/// </summary>
	public void WAVE()
	{
		
		// Wave 1 does not reset amountSpawned, since Start has already set it to 0.
		if (currentWave == 1)
		{
			zombiesInWave = 5;
			killed = 0;
			elapsedTime = 0;
			WAVEGUI[1].active = true;
			// The first spawn comes after 5 s and the rest follow every 3 s, so wave 1's five
			// enemies appear at 5, 8, 11, 14 and 17 s.
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;
			
			
			CancelInvoke("WAVE");
			
			
		}
		
		if (currentWave == 2)
		{
			elapsedTime = 0;
			WAVEGUI[2].active = true;
			zombiesInWave = 10;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}


			WaveInfo[currentWave].active = true;

			
			// Ten enemies at this rate finish at 5 + 9 × 3 = 32 s.
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		
		if (currentWave == 3)
		{
			elapsedTime = 0;
			WAVEGUI[3].active = true;
			zombiesInWave = 15;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
		}

		if (currentWave == 4)
		{
			elapsedTime = 0;
			WAVEGUI[4].active = true;
			zombiesInWave = 15;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
		}
		if (currentWave == 5)
		{
			elapsedTime = 0;
			WAVEGUI[5].active = true;
			zombiesInWave = 22;
			amountSpawned = 0;
			killed = 0;

			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
			
			WaveInfo[currentWave].active = true;
			
			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
		}
		if (currentWave == 6)
		{
			elapsedTime = 0;
			WAVEGUI[6].active = true;
			zombiesInWave = 28;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 7)
		{
			elapsedTime = 0;
			WAVEGUI[7].active = true;
			zombiesInWave = 30;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 8)
		{
			elapsedTime = 0;
			WAVEGUI[8].active = true;
			zombiesInWave = 32;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 9)
		{
			elapsedTime = 0;
			WAVEGUI[9].active = true;
			zombiesInWave = 40;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 10)
		{
			elapsedTime = 0;
			WAVEGUI[10].active = true;
			zombiesInWave = 46;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 11)
		{
			elapsedTime = 0;
			WAVEGUI[11].active = true;
			zombiesInWave = 50;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
			
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 12)
		{
			elapsedTime = 0;
			WAVEGUI[12].active = true;
			zombiesInWave = 55;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 13)
		{
			elapsedTime = 0;
			WAVEGUI[13].active = true;
			zombiesInWave = 60;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 14)
		{
			elapsedTime = 0;
			WAVEGUI[14].active = true;
			zombiesInWave = 65;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 15)
		{
			elapsedTime = 0;
			WAVEGUI[15].active = true;
			zombiesInWave = 70;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 16)
		{
			elapsedTime = 0;
			WAVEGUI[16].active = true;
			zombiesInWave = 75;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 17)
		{
			elapsedTime = 0;
			WAVEGUI[17].active = true;
			zombiesInWave = 80;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 18)
		{
			elapsedTime = 0;
			WAVEGUI[18].active = true;
			zombiesInWave = 85;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 19)
		{
			elapsedTime = 0;
			WAVEGUI[19].active = true;
			zombiesInWave = 96;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
			
			WaveInfo[currentWave].active = true;

			
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		if (currentWave == 20)
		{
			elapsedTime = 0;
			WAVEGUI[20].active = true;
			zombiesInWave = 100;
			amountSpawned = 0;
			killed = 0;
			
			for (var i = 0; i < WaveInfo.Length; i++)
			{
				WaveInfo[i].active = false;
			}
						
			WaveInfo[currentWave].active = true;

			
			// At 100 enemies the last spawn comes at 5 + 99 × 3 = 302 s.
			InvokeRepeating("SpawnEnemies", 5, 3);
			
			
		}
		

		
	}

	/// <summary>
	/// Advances currentWave only. It neither resets the counters nor calls WAVE, and it cancels any
	/// further pending Next calls.
	/// </summary>
	public void Next()
	{
		
		currentWave ++;
		
		CancelInvoke("Next");
		
		wavesound.Play();
	}
	
	public void ElapsedTimeCounter()
	{
		elapsedTime += 1;
	}
	
}
