/*
 * Laser reload button: a touch on it while lazerammo.EMPTY is true sets lasermanager.laz. Two
 * seconds later it refills AMMO to 10 and clears EMPTY.
 */
using UnityEngine;

[System.Serializable]
public class reloadlaserbutton : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
		Shoot_Adv.multiTouchEnabled = true;
	
	}
	
	// Update is called once per frame
	public void Update () {
	for(int i=0; i < Input.touchCount ; i++){
		Touch t = Input.GetTouch(i);
		
		if(t.phase == TouchPhase.Began){
		 		if(guiTexture.HitTest(t.position) && lazerammo.EMPTY == true){			
		 		lasermanager.laz = true;
		 		Invoke("Reload", 2);
		 	}	
		}
	}
	}
	
	
	public void Reload () {
	lazerammo.AMMO = 10;
	lazerammo.EMPTY = false;
	CancelInvoke("Reload");
	}
	
	
}
