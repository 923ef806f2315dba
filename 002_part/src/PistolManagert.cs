/*
 * Plays the reload or shoot clip once for each raised static flag, clearing the flag first; if
 * both arrive together, the later shoot clip replaces reload.
 */
using UnityEngine;

[System.Serializable]
public class PistolManagert : MonoBehaviour
{
	
	public static bool pShoot;
	
	
	public static bool isLoading;

	
	
	

	// Update is called once per frame
	void Update ()
	{
		
		
		if(isLoading == true)
		{
		isLoading = false;
		animation.Play("PistolReload");
		}
		
	   if(pShoot == true)
		{
		pShoot = false;
		
		animation.Play("PistolShoot");
		
		}
		
	}
}
