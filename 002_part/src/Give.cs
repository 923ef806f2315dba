/*
 * Grants one random prize half a second after SurpriseResp_Yes.IS is raised, and clears the flag
 * so each raise schedules one Generate call. Each prize branch changes saved values, shows its own
 * prize object and GUI, hides the other four pairs and shows @const.
 */
using UnityEngine;

[System.Serializable]
public class Give : MonoBehaviour
{

	public GameObject Prize1;

	public GameObject Prize1GUI;

	public GameObject Prize2;

	public GameObject Prize2GUI;

	public GameObject Prize3;

	public GameObject Prize3GUI;

	public GameObject Prize4;

	public GameObject Prize4GUI;

	public GameObject Prize5;

	public GameObject Prize5GUI;

	public GameObject @const;

	
	
	public int RandPrize;
	
	
	


	// Update is called once per frame
	void Update ()
	{
		// Random.Range with int bounds excludes the maximum, so the roll is 1 to 9. It is redrawn
		// every frame, so Generate uses the value from the frame it runs in, not the frame it was
		// scheduled in.
		RandPrize = Random.Range(1,10);
		
		
		if (SurpriseResp_Yes.IS)
		{	SurpriseResp_Yes.IS = false;
			Invoke("Generate", 0.5f);
		
		}
	}
	
	
	public void Generate ()
	{
	    // The branches split 1 to 9 without overlap: 1–2 add 100 MONEY, 3–4 take 10, 5–6 add
	    // grenades, and 7 and 8–9 only change which prize is shown.
	    if(RandPrize == 1 || RandPrize == 2)
	    {
			PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") + 100);
		
		Prize1.active = true;
		Prize1GUI.active = true;
		
		Prize2.active = false;
		Prize2GUI.active = false;
		
		
		Prize3.active = false;
		Prize3GUI.active = false;
		
		
		Prize4.active = false;
		Prize4GUI.active = false;
		
		
		Prize5.active = false;
		Prize5GUI.active = false;
		
		
		@const.active = true;
		
		}
		
	    if(RandPrize == 3 || RandPrize == 4)
	    {
		// Below 10 nothing is taken, so with MONEY at 5 a roll of 3 leaves it at 5 but still shows
		// Prize2.
		if (PlayerPrefs.GetInt("MONEY") >= 10)
		PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 10);
		
		Prize1.active = false;
		Prize1GUI.active = false;
		
		Prize2.active = true;
		Prize2GUI.active = true;
		
		
		Prize3.active = false;
		Prize3GUI.active = false;
		
		
		Prize4.active = false;
		Prize4GUI.active = false;
		
		
		Prize5.active = false;
		Prize5GUI.active = false;
		
		
		@const.active = true;
		
		}
		
		
	    if(RandPrize == 5 || RandPrize == 6)
	    {
		// The 10 grenades go to the saved GrenadeAmmo and to both static counters.
		PlayerPrefs.SetInt("GrenadeAmmo", PlayerPrefs.GetInt("GrenadeAmmo") + 10);
		Grenade2.GRENADES2 = Grenade2.GRENADES2 +10;
		grenade3.GRENADES3 = grenade3.GRENADES3 +10;
		
		Prize1.active = false;
		Prize1GUI.active = false;
		
		Prize2.active = false;
		Prize2GUI.active = false;
		
		
		Prize3.active = true;
		Prize3GUI.active = true;
		
		
		Prize4.active = false;
		Prize4GUI.active = false;
		
		
		Prize5.active = false;
		Prize5GUI.active = false;
		
		
		@const.active = true;
		
		}
		
		if(RandPrize == 7)
	    {
		
		Prize1.active = false;
		Prize1GUI.active = false;
		
		Prize2.active = false;
		Prize2GUI.active = false;
		
		
		Prize3.active = false;
		Prize3GUI.active = false;
		
		
		Prize4.active = true;
		Prize4GUI.active = true;
		
		
		Prize5.active = false;
		Prize5GUI.active = false;
		
		
		@const.active = true;
		
		}
		if(RandPrize == 8 || RandPrize == 9)
	    {
		
		Prize1.active = false;
		Prize1GUI.active = false;
		
		Prize2.active = false;
		Prize2GUI.active = false;
		
		
		Prize3.active = false;
		Prize3GUI.active = false;
		
		
		Prize4.active = false;
		Prize4GUI.active = false;
		
		
		Prize5.active = true;
		Prize5GUI.active = true;
		
		
		@const.active = true;
		
		}
		
	}
}
