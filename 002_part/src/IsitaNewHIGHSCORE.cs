using UnityEngine;

[System.Serializable]
public class IsitaNewHIGHSCORE : MonoBehaviour
{

	
	

	public GameObject sign;
	
	public static bool BEATEN;
	
	
	/// <summary>
	/// Shows the sign only once per BEATEN being set, then clears the flag.
	/// </summary>
	void Start ()
{
	
	if (BEATEN)
	{
	sign.active = true;
	BEATEN = false;
	}
	
}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
