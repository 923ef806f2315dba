/*
 * Shows warnobj and plays sound when the static activate flag is raised, then hides warnobj seven
 * seconds after seeing it active; jack blocks scheduling a second Alert while one is pending.
 */
using UnityEngine;

public class Warn : MonoBehaviour {

	public GameObject warnobj;

	public AudioSource sound;

	public static bool activate;

	public bool jack;

		void Start () {

	jack = true;
	
	}

	void Update () {

	if (activate == true){

	warnobj.active = true;

	sound.Play();

	activate = false;
			}


	if (warnobj.active == true && jack == true){

	Invoke("Alert", 7);

	jack = false;

	}

	}


	public void Alert ()

	{

	warnobj.active = false;

	jack = true;

	}


}
