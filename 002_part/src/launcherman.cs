using UnityEngine;

[System.Serializable]
public class launcherman : MonoBehaviour
{



	public static bool launch;


	// Update is called once per frame
	void Update ()
	{
		
		// Plays the launch once per flag and clears it.
		if (launch == true)
		{
		animation.Play("Launch");
		launch = false;
		}
		
		
	}
}
