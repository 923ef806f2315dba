/*
 * On the first run, tracked by the Tutorial PlayerPrefs key, marks that key as seen, sets show and
 * disables the Player's Spawner component.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public GameObject Player;

	public bool show = false;

	public GameObject step1;


	 void Start () {

	if(PlayerPrefs.GetInt("Tutorial") == 0){


	PlayerPrefs.SetInt("Tutorial", 1);

	show = true;
		
	(Player.GetComponent(typeof(Spawner)) as Spawner).enabled = false;


		}


	}
	

	void Update () {

	if (show == true){

				}
		
	}

}
