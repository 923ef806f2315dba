/*
 * Keeps the saved player level: whenever XP exceeds LevelXP it levels up, grants diamonds and
 * raises the threshold. It also shows a progress segment from 1 to 10 and the level number. Start
 * seeds a first-run save and then shows unlock notices for levels 3, 7, 11 and 23, each only once.
 * ThisLevel returns to 1 on each level-up and becomes 2 after a notice, so at most one notice
 * shows per scene start.
 */
using UnityEngine;
using System.Collections;

public class Levels : MonoBehaviour {

	public GameObject[] LevelGUI;

	public int currentLevel;

	public int numb;

	public bool delete;

	public AudioSource sound;



	public int amount;
	public int done;

	public GameObject UPistol;
	public GameObject UShotgun;
	public GameObject UChainsaw;
	public GameObject UMachineGun;
	public GameObject UFlamethrower;

	public GameObject UnlockLab;
	public GameObject UnlockSewer;
	public GameObject UnlockFuel;
	public GameObject UnlockTime;

	public GameObject LevelUp;

	public bool activate;

	 
	

	IEnumerator Start ()
	{
		activate = false;
		if (PlayerPrefs.GetInt("Level") == 0)
			{
			// A new save starts at level 1 with a threshold of 99 XP.
			PlayerPrefs.SetInt("LevelXP" , 99);
			PlayerPrefs.SetInt("Level" ,1);
		}


		if (PlayerPrefs.GetInt("ThisLevel") == 0) 
			PlayerPrefs.SetInt("ThisLevel" , 1);

		yield return new WaitForSeconds(0.01f);

		// The checks run in order and each sets ThisLevel to 2, so a player at level 7 who missed
		// the level 3 notice sees that one now and the level 7 one on a later start.
		if(PlayerPrefs.GetInt("Level") >= 3 && PlayerPrefs.GetInt("ThisLevel") == 1 && PlayerPrefs.GetInt("Unlock2") == 0)
		{
			PlayerPrefs.SetInt("Unlock2" , 1);
			PlayerPrefs.SetInt("ThisLevel" , 2);
			UnlockLab.active = true;
			sound.Play();
		}

		if(PlayerPrefs.GetInt("Level") >= 7 && PlayerPrefs.GetInt("ThisLevel") == 1 && PlayerPrefs.GetInt("Unlock4") == 0)
		{
			PlayerPrefs.SetInt("Unlock4" , 1);
			PlayerPrefs.SetInt("ThisLevel" , 2);
			UnlockFuel.active = true;
			sound.Play();
		}

		if(PlayerPrefs.GetInt("Level") >= 11 && PlayerPrefs.GetInt("ThisLevel") == 1 && PlayerPrefs.GetInt("Unlock6") == 0)
		{
			PlayerPrefs.SetInt("Unlock6" , 1);
			PlayerPrefs.SetInt("ThisLevel" , 2);
			UnlockSewer.active = true;
			sound.Play();
		}
		
		if(PlayerPrefs.GetInt("Level") >= 23 && PlayerPrefs.GetInt("ThisLevel") == 1 && PlayerPrefs.GetInt("Unlock8") == 0)
		{
			PlayerPrefs.SetInt("Unlock8" , 1);
			PlayerPrefs.SetInt("ThisLevel" , 2);
			UnlockTime.active = true;
			sound.Play();
		}

	}

	void Update () 
	{
		
		// While delete is set, every saved preference is wiped each frame.
		if(delete)
		 PlayerPrefs.DeleteAll();

		amount = PlayerPrefs.GetInt("LevelXP");
		done = PlayerPrefs.GetInt("XP");
		
		// At most one level is gained per frame, and surplus XP carries on. For example, XP 120
		// against 99 gives XP 21 and a new threshold of (int)(99 * 1.13) = 111.
		if(PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP"))
		{
			activate = true;
			
			PlayerPrefs.SetInt("Level" , PlayerPrefs.GetInt("Level") + 1);

			// This uses the level already raised, so reaching level 2 grants 6 diamonds.
			PlayerPrefs.SetInt("Diamonds" , PlayerPrefs.GetInt("Diamonds") + (PlayerPrefs.GetInt("Level") * 3));

			if(activate)
			{
				Invoke("LevelUp2" , 0.1f);
				sound.Play();
				activate = false;
			}
			
			
			PlayerPrefs.SetInt("ThisLevel" , 1);

			// The old threshold is taken off before the next line raises it; swapping the lines
			// would subtract the larger one.
			PlayerPrefs.SetInt("XP" , PlayerPrefs.GetInt("XP") - PlayerPrefs.GetInt("LevelXP"));
							     
			PlayerPrefs.SetInt("LevelXP" , (int)(PlayerPrefs.GetInt("LevelXP") * 1.13f) );




		}

		// Integer division makes tenths of LevelXP. With 111 each band is 11, so XP 40 lies
		// between 33 and 44 and gives numb 4. XP of 0 or exactly on a band edge matches no test
		// and keeps the previous numb.
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 1 && PlayerPrefs.GetInt("XP") > 0)
			numb = 1;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 2 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 1)
			numb = 2;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 3 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 2)
			numb = 3;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 4 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 3)
			numb = 4;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 5 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 4)
			numb = 5;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 6 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 5)
			numb = 6;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 7 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 6)
			numb = 7;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 8 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 7)
			numb = 8;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 9 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 8)
			numb = 9;
		
		if(PlayerPrefs.GetInt("XP") < PlayerPrefs.GetInt("LevelXP") / 10 * 10 && PlayerPrefs.GetInt("XP") > PlayerPrefs.GetInt("LevelXP") / 10 * 9)
			numb = 10;

		gameObject.guiText.text = PlayerPrefs.GetInt("Level").ToString();

		// numb can reach 10, so LevelGUI needs at least 11 entries, and only that entry stays
		// visible.
		for(int i = 0 ; i < LevelGUI.Length ; i++)
			LevelGUI[i].active = false;

		LevelGUI[numb].active = true;
	   
	}

	void LevelUp2 ()
	{
		// The level was already raised, so this text matches the diamonds granted in Update.
		DiamondReward.dReward = (PlayerPrefs.GetInt("Level") * 3).ToString();
		LevelUp.active = true;

	}
	

	
}
