/*
 * Queues the pistol walk cycle once each time play turns true.
 */
using UnityEngine;

[System.Serializable]
public class AnimControl : MonoBehaviour
{
	public bool play;
	
	public void Update ()
	{
		if (play)
		{
			animation.CrossFadeQueued("Pistol_WalkCycle");
			play = false;
		}
	}
}
