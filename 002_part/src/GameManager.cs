/*
 * Sets up a level for the saved game mode. Start enables the Spawner, Defeat, Fix or TimeChallenge
 * component on Player for modes 1, 2, 3 or 4 and shows that mode's HUD. The static addStrength
 * follows Spawner.currentWave in mode 1; in other modes it follows a count that grows by one every
 * 16 seconds from 2 seconds in.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public GameObject Player;

	public GameObject DirectionArrow;
	
	public GameObject FixGUI;
	public GameObject DefeatGUI;
	
	public int otherAdd;
	
	public GameObject TimeGUI;

	public static int addStrength;

	public Camera CameraMain;

	public int nonnn;

	public int jim;

	public static bool enStatic;

	public bool hurt;
	
	// Use this for initialization
	void Start () 
	{
		InvokeRepeating("StaticHurt" , 0f , 3f);

		// timeScale carries over between scenes, so it is set back to normal here.
		Time.timeScale = 1;
		
		InvokeRepeating("Add" , 2f , 16f);
		
		addStrength = 1;
		
		if(PlayerPrefs.GetInt("Mode") == 1)
		{
			
			Spawner spawner =  (Spawner)Player.GetComponent(typeof(Spawner)); 
			
			spawner.enabled = true;
			
		}
		
		if(PlayerPrefs.GetInt("Mode") == 3)
		{
			
			FixGUI.active = true;
			
			Fix fix =  (Fix)Player.GetComponent(typeof(Fix)); 
			
			fix.enabled = true;
			
			DirectionArrow.active = true;
			
		}else
			DirectionArrow.active = false;
		
		
		if(PlayerPrefs.GetInt("Mode") == 2)
		{
			
			
			DefeatGUI.active = true;
			
			Defeat defeat =  (Defeat)Player.GetComponent(typeof(Defeat)); 
			
			defeat.enabled = true;
			
		}
		
		if(PlayerPrefs.GetInt("Mode") == 4)
		{
			
			
			TimeGUI.active = true;
			
			TimeChallenge timeChallenge =  (TimeChallenge)Player.GetComponent(typeof(TimeChallenge)); 
			
			timeChallenge.enabled = true;
			
		}
		

	}
	
	// Update is called once per frame
	void Update () 
	{

		jim = addStrength;
		nonnn = PlayerPrefs.GetInt("Mode");
		
		if(PlayerPrefs.GetInt("Mode") == 1)
			addStrength = Spawner.currentWave;
		else
			addStrength = otherAdd;
		
		
		
	}
	
	void Add ()
	{
		otherAdd ++;
	}

	/// <summary>
	/// Takes one life every 3 seconds while hurt is set.
	/// </summary>
	void StaticHurt()
	{
		if(hurt)
			Health.LIVES --;
	}
	
}
