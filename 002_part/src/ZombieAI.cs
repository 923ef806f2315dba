/*
 * Drives one zombie: a NavMeshAgent chases CurrentTarget, while the Proximity state picks
 * animation and speed, with 2 attacking, 1 walking and 0 halted. AttackZone trigger events set
 * Proximity and inArea, and hit codes in InjurySight play a hit reaction. While an attack
 * animation plays, DamageBio takes zombieStrength from Health.LIVES. At zero health Update spawns
 * a ragdoll and rewards, updates counters for the saved game mode and destroys the object. Bosses
 * scale with the saved Level and spawn minions every 20 seconds.
 */
using UnityEngine;

[System.Serializable]
public class ZombieAI : MonoBehaviour {
	
	/// <summary>
	/// Read every Update: 2 attacks with speed 0, 1 walks at navSpeedInitial when outside the
	/// attack zone, and 0 stops.
	/// </summary>
	public int Proximity;
	public string zombieID;
	public int Damage;
	public int ZombieAnim;
	public int PrevZombieAnim;
	public string ZombieAnimName;
	public int startTime;
	public float navSpeedInitial;
	public float navSpeedCustom;
	public GameObject CurrentTarget;
	public GameObject[] TargetWonder;
	public GameObject CurrentWonder;
	public GameObject[] rewards;
	public int randReward;
	/// <summary>
	/// Static, so it is shared by every zombie; each Start resets it to false, and DamageBio deals
	/// no damage while it is true.
	/// </summary>
	public static bool DEAD;
	/// <summary>
	/// Codes 1 to 5 and 10 each halt the zombie and cross-fade a hit animation, then become 11,
	/// which later cross-fades ZombieAnimName and resets to 0.
	/// </summary>
	public int InjurySight;
	/// <summary>
	/// Start adds twice the saved Level for ordinary zombies and 13 per Level for bosses.
	/// </summary>
	public int ZombieHealth = 10;
	public GameObject ZombieNPC;
	public float AnimLength;
	public int GameIsOver;
	public bool isDamaging;
	public int ZombieActions;
	
	public float ThresholdDistToWaypoint;
	public float ThresholdDistToPlayer;
	public float ThresholdDistToGrenade;
	public float ThresholdDistToBarrel;
	public GameObject DeadBodyRagDoll;
	public GameObject FireRagDoll;

	public bool ConstWorker;

	public GameObject OptDestroyObj;
	public GameObject OptSpawnObj;

	//warn
	public GameObject warn;

	//minions
	public int minionInt;
	public GameObject minionSpawn;
	public GameObject min1;
	public GameObject min2;
	public GameObject min3;
	public GameObject curmin;
	public GameObject end1;
	public GameObject end2;
	public GameObject end3;
	public GameObject minboom;
	public bool isMinion;

	/// <summary>
	/// Static, so they hold the body parts of the zombie that died most recently; the death path
	/// copies the per-instance fields into them.
	/// </summary>
	public static Transform Head;
	public static Transform Torso;	
	public static Transform ArmUL;
	public static Transform ArmUR;
	public bool inArea = false;
	public static Transform LegUL;
	public static Transform LegLL;
	public static Transform LegUR;
	public static Transform LegLR;

	
	public Transform Head2;
	public Transform Torso2;	
	public Transform ArmUL2;
	public Transform ArmUR2;
	public Transform LegUL2;
	public Transform LegLL2;
	public Transform LegUR2;
	public Transform LegLR2;
	


	public int zombieStrength;
	public bool isBoss;
	public GameObject minReward1;
	public GameObject minReward2;

	public string Animation1;
	public string Animation2;
	public string Animation3;
	public string Animation4;
	public string Animation5;
	public string Animation6;
	public string Animation7;
	public string Animation8;
	public string Animation9;
	public string Animation10;

	public bool wondering;
	public GameObject CamCurrent;
	public bool isStatic;
	public float maxRange1;
	public float maxRange2;
	public float maxRange3;
	public float maxRange4;
	public float maxRange5;
	public bool inRad;
	public bool fireZombie = false;
	public bool zilch;
	public int radprox;
	public bool goBack;
	public string AnimationAttack;
	/// <summary>
	/// False lets Update pick a new attack animation; Check clears it every second, so the choice
	/// changes at most once a second.
	/// </summary>
	public bool canCheck;
	public float randPace;
	public int NextAnimY;

	/// <summary>
	/// Set when a ConstWorker takes hit code 1; on death it removes the helmet from the spawned
	/// ragdoll.
	/// </summary>
	bool helmetoff;
	public void Start(){
		DEAD = false;
		inArea = false;
		// Runs Check once a second, starting one second after Start.
		InvokeRepeating("Check", 1, 1f);
		if(isBoss){ 
			Warn.activate = true;
			// Example: base strength 6 and health 10 at Level 4 become 14 and 62.
			zombieStrength = zombieStrength + PlayerPrefs.GetInt("Level") * 2;
			ZombieHealth = ZombieHealth + PlayerPrefs.GetInt("Level") * 13;
			// First minion five seconds after Start, then one every 20 seconds.
			InvokeRepeating("Minions", 5, 20f);
		}
		TargetWonder = GameObject.FindGameObjectsWithTag("WayPoint");
		// Range(1,4) yields 1 to 3, which maps below to a speed of 1.7, 2.8 or 4.3.
		ZombieActions = Random.Range(1,4);
		CurrentTarget = GameObject.FindWithTag("PlayerPos");
		Proximity = 1;
		if(ZombieActions == 1)
			randPace = 1.7f;
		if(ZombieActions == 2)
			randPace = 2.8f;
		if(ZombieActions == 3)
			randPace = 4.3f;
		if(!isBoss){
			GetComponent<NavMeshAgent>().speed = randPace;
		}
		isDamaging = false;
		ZombieAnim = 0;
		// Read after the random pace is applied, so ordinary zombies return to that pace after an
		// attack, and bosses keep the agent's own speed.
		navSpeedInitial = gameObject.GetComponent<NavMeshAgent>().speed;
		startTime = (int)Time.time;
		AnimLength = 0;
		if(!isMinion && !isBoss){
			zombieStrength = zombieStrength  + GameManager.addStrength;
			ZombieHealth = ZombieHealth  + PlayerPrefs.GetInt("Level") * 2;
		}
	}

	public void Update () {
		// Raised every frame, so a strength of 4 becomes 8 while 5 stays 5.
		if(zombieStrength < 5) 
			zombieStrength = 8;
		// Yields 6 to 8, which selects the attack animation below.
		NextAnimY = UnityEngine.Random.Range (6,9);
		// Death path: Destroy takes effect at the end of the frame, so the rest of this Update
		// still runs once.
		if(ZombieHealth <= 0){
			PlayerPrefs.SetInt("TZK", (PlayerPrefs.GetInt("TZK") + 1));
			Head = Head2;
			Torso=Torso2;
			ArmUL=ArmUL2;
			ArmUR=ArmUR2;
			LegUL=LegUL2;
			LegLL=LegLL2;
			LegUR=LegUR2;
			LegLR=LegLR2;
			
			Headshot.die = true;
			var ragdoll = (GameObject)Instantiate(DeadBodyRagDoll, gameObject.transform.position, gameObject.transform.rotation);
			// Drops one prefab picked at random from rewards.
			Instantiate(rewards[Random.Range(0, rewards.Length)], gameObject.transform.position, gameObject.transform.rotation);

			if(isBoss){
				Instantiate(minReward1, end1.transform.position, end1.transform.rotation); 
				Instantiate(minReward1,end2.transform.position, end2.transform.rotation); 
				Instantiate(minReward2, end3.transform.position, end3.transform.rotation); 
			}
			if(helmetoff)
				Destroy(ragdoll.GetComponent<HelmetMinus>().helmet);

			Destroy(gameObject);
			// In mode 1 minions count toward AmountKilled but not Spawner.killed; mode 2 lowers
			// DefeatAmount, and mode 3 lowers Fix.amountInLevel.
			if(PlayerPrefs.GetInt("Mode") == 1){
				if(isMinion){
					AmountKilled.ZombiesKilled++;
				}
				else{
					Spawner.killed++;
					AmountKilled.ZombiesKilled++;  // a zombie has been killed
				}
			}
			if(PlayerPrefs.GetInt("Mode") == 2){
				DefeatCount.DefeatAmount--; 
			}

			if(PlayerPrefs.GetInt("Mode") == 3)
				Fix.amountInLevel--;

			Italk.isSpeaking = true;
			ThisGame.AK++;
			Spawner.StaticIs = true;
			GameManager.enStatic = true;

		}

		// Re-rolled every frame, so Minions spawns whichever prefab was chosen last.
		minionInt = Random.Range(1,4);
		if(minionInt == 1)
			curmin = min1;
		if(minionInt == 2)
			curmin = min2;
		if(minionInt == 3)
			curmin = min3;

		// Set by a hit outside the attack zone: it queues the walking animation, and Prox restores
		// walking a second later.
		if(goBack){
			Invoke("Prox", 1f);
			ZombieNPC.animation.CrossFadeQueued(Animation1);
			goBack = false;
		}

		if(Proximity == 2){
			
			// NextAnimY 6, 7 or 8 selects Animation3, 4 or 5, once per Check period.
			if(canCheck == false){
				if(NextAnimY == 6)
					AnimationAttack = Animation3;
				if(NextAnimY == 7)
					AnimationAttack = Animation4;
				if(NextAnimY == 8)
					AnimationAttack = Animation5;
				canCheck = true;
			
			}
			ZombieNPC.animation.CrossFade(AnimationAttack); 
			GetComponent<NavMeshAgent>().speed = 0;
			}

		// Inside the attack zone, Proximity 1 leaves the current animation and speed unchanged.
		if(Proximity == 1 && inArea == false){
			ZombieNPC.animation.CrossFade(Animation1);
			GetComponent<NavMeshAgent>().speed = navSpeedInitial;
			}

		if(Proximity == 0){
			animation.Stop (Animation1);
			GetComponent<NavMeshAgent>().speed = 0;
		}

		// Checked before the hit codes, so the 11 that a hit sets is handled on the next frame.
		if(InjurySight == 11){
			ZombieNPC.animation.CrossFade(ZombieAnimName);
			InjurySight = 0;
		}

		// Inside the zone AttackAgain resumes the attack after a second; otherwise goBack returns
		// the zombie to walking. The hit animation cross-fades last and replaces the attack fade.
		if(InjurySight == 1){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation8);
		// Only hit code 1 on a ConstWorker swaps OptDestroyObj for OptSpawnObj and marks the
		// helmet as gone.
		if(ConstWorker == true){
						helmetoff = true;
						Instantiate(OptSpawnObj, OptDestroyObj.transform.position, OptDestroyObj.transform.rotation);
						Destroy(OptDestroyObj);
		}

			InjurySight = 11;
		}

		if(InjurySight == 2){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation8);
			InjurySight = 11;
		}

		if(InjurySight == 3){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation7);
			InjurySight = 11;
		}

		if(InjurySight == 4){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation9);
			InjurySight = 11;
		}

		if(InjurySight == 5){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation6);
			InjurySight = 11;
		}


		if(InjurySight == 10){
			Proximity = 0;
			if(inArea){
				ZombieNPC.animation.CrossFade(Animation5);
				Invoke("AttackAgain", 1f);
			}
			else 
				goBack = true;
			ZombieNPC.animation.CrossFade(Animation7);
			InjurySight = 11;
		}
		warn = GameObject.FindWithTag("warn");


		#region Damage Polling
		// Refreshed every frame so a moving target is followed.
		GetComponent<NavMeshAgent>().destination = CurrentTarget.transform.position;
		// isDamaging latches, so one DamageBio is scheduled per stretch of Animation3 or
		// Animation4. It clears when neither animation is enabled.
		if(isDamaging == false){
			if(ZombieNPC.animation[Animation3].enabled || ZombieNPC.animation[Animation4].enabled){
				Invoke("DamageBio", 0.1f);
				isDamaging = true;
			}
		}

		if(ZombieNPC.animation[Animation3].enabled || ZombieNPC.animation[Animation4].enabled){}
		else isDamaging = false;


		// Below 10 health the zombie switches its target from PlayerPos to the Player-tagged
		// object.
		if(ZombieHealth < 10){
			CurrentTarget = GameObject.FindWithTag("Player");
			//go for player
		}

		TargetWonder = GameObject.FindGameObjectsWithTag("WayPoint");

		#endregion

		// Wonder
		if (wondering == true)
		{
			Vector3 direction = CurrentTarget.transform.position - transform.position;
			Vector3 vectorbetween = (transform.position - GameObject.FindWithTag("Player").transform.position);
		}
		if (isStatic == true) // static
		{
			CamCurrent = GameObject.FindWithTag("MainCamera");
			Vector3 sampleVector = (transform.position - GameObject.FindWithTag("Player").transform.position);
			// Squared distance, so a maxRange3 of 25 means within 5 units.
			if (sampleVector.sqrMagnitude < maxRange3){
				CancelInvoke("InfectLife");

			}
			if (sampleVector.sqrMagnitude < maxRange4){
				CancelInvoke("InfectLife");

			}
			if (sampleVector.sqrMagnitude < maxRange5){
				CancelInvoke("InfectLife");

			}

		}

	}

	//Wonder
	public void PickWaypoint(){
		// The int upper bound is exclusive, so every waypoint index can be picked.
		int tWondRandNo = Random.Range(0, TargetWonder.Length);
		CurrentTarget = TargetWonder[tWondRandNo];
		CancelInvoke("PickWaypoint");
	}

	/// <summary>
	/// Entering the zone switches to attack at once and stops the agent.
	/// </summary>
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "AttackZone"){
			Proximity = 2;
			AnimLength = 0;
			inArea = true;
			GetComponent<NavMeshAgent>().speed = 0;
		}	
	}
	public void OnTriggerStay(Collider other) {
		if(other.gameObject.tag == "AttackZone"){
			inArea = true;
		}
	}
	/// <summary>
	/// Leaving the zone restores walking at the initial speed.
	/// </summary>
	public void OnTriggerExit(Collider otherObj) {
		if(otherObj.gameObject.tag == "AttackZone"){
			inArea = false;
			Proximity = 1;
			AnimLength = 0;
			GetComponent<NavMeshAgent>().speed = navSpeedInitial;
		}	
	}

	/// <summary>
	/// Resumes attacking only if the zombie is still in the zone when the delayed call fires.
	/// </summary>
	public void AttackAgain(){
		if(inArea)
			Proximity = 2;
	}
	
	public void Prox(){
		Proximity = 1;
	}
	public void Check(){
		canCheck = false;

	}
	/// <summary>
	/// Example: LIVES 100 and strength 8 leave 92; the camera plays its hit animation.
	/// </summary>
	public void DamageBio(){
		if(DEAD == false){
			Health.LIVES -= zombieStrength;
			GameObject.FindWithTag("MainCamera").animation.CrossFade("CameraHit");
		}
		CancelInvoke("DamageBio");

	}
	/// <summary>
	/// Spawns an effect and the current random minion at minionSpawn, both with the minion prefab's
	/// rotation.
	/// </summary>
	public void Minions(){
		Instantiate(minboom, minionSpawn.transform.position, curmin.transform.rotation);
		Instantiate(curmin, minionSpawn.transform.position, curmin.transform.rotation);
	}
}
