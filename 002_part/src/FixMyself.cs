/*
 * Counts down a repair while the player stands in its trigger: every 3 seconds percent drops by
 * one and the light brightens, and only the load element for percent is shown. At zero it shows
 * done, and hide then adds one to Fix.amountFixed, asks for a new fuel can, and turns off the
 * collider and this script.
 */
using UnityEngine;

public class FixMyself : MonoBehaviour
{
	public bool In;
	public int percent;
	public GameObject[] load;

	public GameObject tot;
	
	public GameObject done;
	
	public bool jo;

	public AudioSource sound;
	public AudioSource fsound;

	public GameObject lightd;

	public int intense;

	public bool jim;

	public BoxCollider disableCol;

	public GameObject arrow;
	
	void Start () 
	{
		gameObject.tag = "Dest";

		percent = 10;

		// From 10, one step every 3 seconds makes a repair take 30 seconds inside, and load needs
		// at least 11 entries.
		InvokeRepeating("Fixs", 0f , 3f);
	
	}

	void Update () 
	{

		// intense is held at 2 below, so the intensity settles at 0.5.
		lightd.GetComponent<Light>().intensity = (intense / 4f);

		sound = GameObject.FindWithTag("Blip").GetComponent(typeof(AudioSource)) as AudioSource;
		 
		fsound = GameObject.FindWithTag("Fill").GetComponent(typeof(AudioSource)) as AudioSource;
		
		if(intense > 2)
			intense = 2;

		if(percent <= 0)
		{
			percent = 0;

			if(jim)
			{
				Activeit.next2 = true;
				arrow.active = false;
			}

			tot.active = false;

			done.active = true;
		
			// This branch repeats every frame until hide disables the script, so hide can be
			// queued several times; jo makes its counters run once.
			Invoke("hide" , 1.5f);
		}

		for(int i = 0 ; i < load.Length ; i++)
			load[i].active = false;

		load[percent].active = true;


	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			In = true;

			fsound.Play();

			tot.active = true;

		}
	}

	void Fixs ()
	{
		if(In)
		{
			percent --;
			intense ++;
		}
		
	}

	void OnTriggerExit (Collider others)
	{
		if(others.gameObject.tag == "Player")
		{
			tot.active = false;
			
			fsound.Stop();

			In = false;
		}
	}

	void hide()
	{
		gameObject.tag = "";

		done.active = false;
		
		if(!jo)
		{

			Fix.amountFixed ++;
			Fix.newFuel = true;

			sound.Play();

			disableCol.enabled = false;

			jo = true;
		}
		
		FixMyself self = (FixMyself)gameObject.GetComponent(typeof(FixMyself));
		self.enabled = false;


	}



}
