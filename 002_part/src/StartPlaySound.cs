/*
 * Plays the assigned audio source once when this object starts.
 */
using UnityEngine;

[System.Serializable]
public class StartPlaySound : MonoBehaviour
{
	
	public AudioSource sound;
	
	
	void Start ()
{
	sound.Play();	
}
	
}
