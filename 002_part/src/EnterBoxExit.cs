/*
 * Raises static one-shot flags when a Player-tagged collider enters or leaves this trigger, and
 * plays the sound only on entry; OpenCloseCall consumes and clears the flags.
 */
using UnityEngine;

[System.Serializable]
public class EnterBoxExit : MonoBehaviour
{
	public static bool OpenAndExecute;
	public static bool CloseAndExecute;
	
	public AudioSource sound;
	
	
	
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
		OpenAndExecute = true;
		sound.Play();
		}
	}
	
	 void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		CloseAndExecute = true;
	}
	
	
}
