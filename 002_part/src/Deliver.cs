/*
 * Runs a repair round: three objects are revealed one at a time as the static Fix.amountFixed
 * count rises, while enemies spawn every 6 seconds from a random point. Start resets the count and
 * schedules spawning and Place. Update rerolls the next enemy and point each frame, and once the
 * count is 3 it shows MC and loads the menu after 2 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Deliver : MonoBehaviour
    {
	[NonSerialized]
	public static int amountDelivered ;
	public GameObject FixObj1 ;
	public GameObject FixObj2 ;
	public GameObject FixObj3 ;

	public Transform[] pos1 ;
	public Transform[] pos2 ;
	public Transform[] pos3 ;

	public int rand1 ;
	public int rand2 ;
	public int rand3 ;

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

	public int rangen ;	

	public int SpawnInt ;	

	public virtual void Start()
		{
		// The count is static, so without this reset it would carry over from an earlier scene.
		Fix.amountFixed = 0 ;
		InvokeRepeating("SpawnEnemies",3,6) ;
		FixGUI.active = true ;
		Invoke("Place",0.1f) ;
		// Each rand is 1 to 3, so every pos array needs at least four entries and its first is
		// never used.
		rand1 = UnityEngine.Random.Range(1,4) ;
		rand2 = UnityEngine.Random.Range(1,4) ;
		rand3 = UnityEngine.Random.Range(1,4) ;
		skull.active = false ;
		}

	public virtual void SpawnEnemies()
		{
		Instantiate(currentzombie,currentpoint.transform.position,transform.rotation) ;
		}

	public virtual void Update()
		{
		// rangen is 1 to 4 and both 1 and 4 map to zombie1, so it is chosen half the time.
		rangen = UnityEngine.Random.Range(1,5) ;
		if(rangen==1) { currentzombie = zombie1 ; }
		if(rangen==2) { currentzombie = zombie2 ; }
		if(rangen==3) { currentzombie = zombie3 ; }
		if(rangen==4) { currentzombie = zombie1 ; }
		SpawnInt = UnityEngine.Random.Range(1,8) ;
		if(SpawnInt==1) { currentpoint = point1 ; }
		if(SpawnInt==2) { currentpoint = point2 ; }
		if(SpawnInt==3) { currentpoint = point3 ; }
		if(SpawnInt==4) { currentpoint = point4 ; }
		if(SpawnInt==5) { currentpoint = point5 ; }
		if(SpawnInt==6) { currentpoint = point6 ; }
		if(SpawnInt==7) { currentpoint = point7 ; }
		if(Fix.amountFixed==3) 
			{ 
			MC.active = true ;
			Invoke("Load",2) ; 
			}
		// Objects switch on in order, count 0 the first, 1 the second, 2 the third; earlier ones
		// are not switched off here.
		if(Fix.amountFixed==0) { FixObj1.active = true ; }
		if(Fix.amountFixed==1) { FixObj2.active = true ; }
		if(Fix.amountFixed==2) { FixObj3.active = true ; }
		}

	public virtual void Load()
		{
		splash.active = true ;
		Application.LoadLevel("Menu") ;	
		}

	/// <summary>
	/// Moves each object over its chosen anchor in x and z only, keeping its own height.
	/// </summary>
	public virtual void Place()
		{
		Vector3 fix1 = FixObj1.transform.position ;
		fix1.x = pos1[rand1].position.x ;
		fix1.z = pos1[rand1].position.z ;
		FixObj1.transform.position = fix1 ;
		Vector3 fix2 = FixObj2.transform.position ;
		fix2.x = pos2[rand2].position.x ;
		fix2.z = pos2[rand2].position.z ;
		FixObj2.transform.position = fix2 ;
		Vector3 fix3 = FixObj3.transform.position ;
		fix3.x = pos3[rand3].position.x ;
		fix3.z = pos3[rand3].position.z ;
		FixObj3.transform.position = fix3 ;
		}
	}
