/*
 * Hides the main and tap objects when the scene starts.
 */
using UnityEngine;

public class Jim : MonoBehaviour {

	
	public GameObject main;
	public GameObject tap;
	
	void Start () 
	{
		main.active = false;
		tap.active = false;
	}
	

}
