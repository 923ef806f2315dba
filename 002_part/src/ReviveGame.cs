/*
 * Continue button: after a touch begins on it, the next touch end restores normal time, sets
 * Health.continueGame and refills Health.LIVES to 99.
 */
using UnityEngine;

[System.Serializable]
public class ReviveGame : MonoBehaviour {
	
	public bool down;

	
	// For iOS Tap & Swipe;
	public void Update(){
	for(int i=0; i < Input.touchCount ; i++){
		Touch t = Input.GetTouch(i);
		
		
		if(t.phase == TouchPhase.Began){
	      		if(guiTexture.HitTest(t.position)){
	      			down = true;
	      		}
		}
		
		
		if(t.phase == TouchPhase.Ended && down == true){			
		    		Time.timeScale = 1;
		    		Health.continueGame = true;
		    		Health.LIVES = 99;
		    		down = false;    		
		}
	}
}
}
