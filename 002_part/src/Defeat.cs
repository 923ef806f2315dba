/*
 * Runs a survival round where enemies spawn on a shrinking delay until the static DefeatAmount
 * count reaches zero. Each Update picks the prefab and point for the next spawn and checks the
 * count. At zero it shows MC, stops enemies and health through static flags, gives rewards once
 * and loads the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Defeat : MonoBehaviour
    {
	public Transform[] pos1 ;
	public Transform[] pos2 ;
	public Transform[] pos3 ;
	
	public int rand1 ;
	public int rand2 ;
	public int rand3 ;

	public GameObject GUI1 ;
	public GameObject GUI2 ;

	public GameObject splash ;

	public GameObject FixGUI ;

	public GameObject skull ;

	public GameObject MC ;

	public GameObject currentzombie ;
	public GameObject currentpoint ;

	public GameObject point1 ;
	public GameObject point2 ;
	public GameObject point3 ;
	public GameObject point4 ;
	public GameObject point5 ;
	public GameObject point6 ;
	public GameObject point7 ;

	public GameObject zombie1 ;
	public GameObject zombie2 ;	
	public GameObject zombie3 ;	
	public GameObject zombie4 ;	

	public AudioSource win ;

	public Boolean adam ;

	public int rangen ;
	public float timer ;
	public int SpawnInt ;	

	public virtual void Start()
		{
		timer=5;
		InvokeRepeating("TimeChange",0,10) ;
		// The first spawn waits 1 second, so Update has already chosen currentzombie and
		// currentpoint by then.
		Invoke("SpawnEnemies",1) ;
		FixGUI.active = true ;
		Invoke("Place",0.1f) ;
		rand1 = UnityEngine.Random.Range(1,4) ;
		rand2 = UnityEngine.Random.Range(1,4) ;
		rand3 = UnityEngine.Random.Range(1,4) ;
		skull.active = false ;
		}

	public virtual void SpawnEnemies()
		{
		// Rescheduling before spawning lets each gap use the timer value current at that moment.
		Invoke("SpawnEnemies",timer) ;
		Instantiate(currentzombie,currentpoint.transform.position,transform.rotation) ;
		}

	public virtual void Update()
		{

		// Clamping keeps the DefeatCount display from showing a negative number.
		if(DefeatCount.DefeatAmount<0) 
			{ DefeatCount.DefeatAmount = 0 ; }

		if(DefeatCount.DefeatAmount<=0) 
			{ 
			MC.active = true ;
			ZombieAI.DEAD = true ;
			Health.Freeze = true ; 
			GUI1.active = false ;
			GUI2.active = false ;
			// adam lets the reward block run once, though the zero check stays true every frame.
			if(adam==false) 
				{ 
				Invoke("Load",2) ;
				// DefeatNo grows by 2 before XP is added, so a stored 10 becomes 12 and XP gains
				// 62.
				PlayerPrefs.SetInt("DefeatNo",PlayerPrefs.GetInt("DefeatNo")+2) ;
				PlayerPrefs.SetInt("XP",PlayerPrefs.GetInt("XP")+(50+PlayerPrefs.GetInt("DefeatNo"))) ;
				PlayerPrefs.SetInt("Diamonds",PlayerPrefs.GetInt("Diamonds") + 15) ;
				PlayerPrefs.SetInt("thisXP",100) ;
				win.Play() ;
				adam=true ;
				} 
			} 

		// Range(1,100) yields 1 to 99: 1–30, 31–60 and 61–90 pick the first three prefabs, 91–93
		// picks zombie4, and 94–99 keep the previous choice.
		rangen = UnityEngine.Random.Range(1,100) ;
		if(rangen >= 1 && rangen <= 30) { currentzombie = zombie1 ; }
		if(rangen >= 31 && rangen <=60) { currentzombie = zombie2 ; }
		if(rangen >= 61 && rangen <=90) { currentzombie = zombie3 ; }
		if(rangen >= 91 && rangen <=93) { currentzombie = zombie4 ; }
		SpawnInt = UnityEngine.Random.Range(1,8) ;
		if(SpawnInt==1) { currentpoint = point1 ; }
		if(SpawnInt==2) { currentpoint = point2 ; }
		if(SpawnInt==3) { currentpoint = point3 ; }
		if(SpawnInt==4) { currentpoint = point4 ; }
		if(SpawnInt==5) { currentpoint = point5 ; }
		if(SpawnInt==6) { currentpoint = point6 ; }
		if(SpawnInt==7) { currentpoint = point7 ; }
		}

	public virtual void Load()
		{
		splash.active = true ;
		Application.LoadLevel("Menu") ;	
		}

	/// <summary>
	/// Called every 10 seconds from time 0, it lowers timer from 5 to 1 in 16 calls, the last at
	/// 150 seconds.
	/// </summary>
	public virtual void TimeChange() 
		{ 
		// Spawning speeds up to one enemy a second at most, never one every frame.
		if(timer>1) timer-=0.25f ;
		}

	public virtual void Splash()
		{ 
		ThisGame.Splash = true ;
		}
	}
