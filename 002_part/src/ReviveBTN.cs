/*
 * Health pack button: a touch that begins on it arms down. The next touch end, from any finger,
 * spends one saved pack and adds 30 to Health.LIVES if LIVES is 90 or less.
 */
using UnityEngine;

[System.Serializable]
public class ReviveBTN : MonoBehaviour {
	
	public bool down;
	public AudioSource sound;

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
		    		if(Health.LIVES <= 90){
		    			PlayerPrefs.SetInt("HealthPacks", (PlayerPrefs.GetInt("HealthPacks") -1));
		    			Health.LIVES = Health.LIVES +30;  	
		    			sound.Play();  		
		    		}
				down = false;
		}
	}
}
}
