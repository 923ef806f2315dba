/*
 * Plays sounds for static flags that other scripts raise: a random hit or death clip, a splat, or
 * a headshot sound with text shown for 2 seconds. Each flag is cleared once handled, so raising it
 * once plays once.
 */
using UnityEngine;

public class Headshot : MonoBehaviour {

	public GameObject text;
	public AudioSource sound;
	public AudioSource splatSound;
	public AudioSource [] hitsounds;
	public AudioSource [] diesounds;
	public static bool yes;
	public static bool splat;
	public static bool die;

	public static bool hit;

	public int rand;
	public int deadrand;
	
	void Update () 
	{
		deadrand = Random.Range(0 ,diesounds.Length);
		rand = Random.Range(0,hitsounds.Length);
		
		if(hit)
		{
			hitsounds[rand].Play();
			hit = false;
			
		}


		if(die)
		{
			
			diesounds[deadrand].Play();
			
			die = false;		
			
		}


		
		if(splat)
		{
			
			splatSound.Play();
			
			splat = false;		
			
		}
		
		
		if(yes)
		{		
			text.active = true;
			sound.Play();
			Invoke("Hide" , 2f);
			yes = false;
		}
		
		
		
	}
	

	void Hide ()
	{
		text.active = false;
	}
	
}
