using UnityEngine;

[System.Serializable]
public class AnimControl : MonoBehaviour
{
	public bool play;
	
	public void Update ()
	{
		bool requested = true;
		if (play == requested)
		{
			animation.CrossFadeQueued("Pistol_WalkCycle");
			play = false;
		}
	}
}
