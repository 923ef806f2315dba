/*
 * Each frame copies purchase state: any of the FT, CP, GG or RP bought keys equal to 2 sets the
 * matching BoughtItem key to 2, and other values change nothing.
 */
using UnityEngine;

[System.Serializable]
public class TillBought : MonoBehaviour
{
	 void Update ()
	{
		if (PlayerPrefs.GetInt("FT_Bought") == 2)
		PlayerPrefs.SetInt("BoughtItem_FT", 2);
			
		if (PlayerPrefs.GetInt("CP_Bought") == 2)
		PlayerPrefs.SetInt("BoughtItem_CP", 2);
		
		if (PlayerPrefs.GetInt("GG_Bought") == 2)
		PlayerPrefs.SetInt("BoughtItem_GG", 2);
		
		if (PlayerPrefs.GetInt("RP_Bought") == 2)
		PlayerPrefs.SetInt("BoughtItem_RP", 2);
		
		
	}
}
