/*
 * Plays the assigned sound one second after this component starts.
 */
using UnityEngine;

[System.Serializable]
public class PlayDun : MonoBehaviour {
	public AudioSource sound;

	public void Start () {
		Invoke("Do",1);
	}

	public void Do () {
		sound.Play();
	}
}
