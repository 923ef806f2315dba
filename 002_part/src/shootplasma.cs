/*
 * Fires on each new touch that lands on this GUITexture while lasermanager.hasShot is true. A shot
 * plays the sound, uses one lazerammo.AMMO, sets startDisappera.shoot and shows both ray lines,
 * then Lazer hides them 0.5 s later. In this file, only shot() sets hasShot back to true.
 */
using UnityEngine;

public class shootplasma : MonoBehaviour {

  public static bool canShoot;
  public GameObject rayline;
  public GameObject rayline2;
  public AudioSource aud;
  public static bool multiTouchEnabled;


	// Use this for initialization
	public void Start () 
  {

    // Sets this class's own static flag, not Input.multiTouchEnabled.
    multiTouchEnabled = true;
	
	}
	
	
	// Update is called once per frame
	public void Update () 
  {
  

    for( var i = 0; i < Input.touchCount; ++i ){ 
      if( Input.GetTouch(i).phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) && lasermanager.hasShot )
      {

        // Clearing hasShot first stops a second touch in the same frame from firing too, because
        // the loop checks it for each touch.
        lasermanager.hasShot = false;
        aud.Play();
        
        lazerammo.AMMO--;

        Invoke("Lazer", 0.5f);
        rayline.active = true;
        rayline2.active = true;
        startDisappera.shoot = true;                      
        
      }
      
       
    }

	
	}

  public void Lazer()
  {

        rayline.active = false;
        rayline2.active = false;
        CancelInvoke("Lazer");
        
  }
  
  

  /// <summary>
  /// Hides the same two lines as Lazer but does not cancel a pending Lazer call.
  /// </summary>
  public void Ray()
  {
        rayline.active = false;
        
        rayline2.active = false;
        
        
  }
        
  public void shot()
  {
  
  lasermanager.hasShot = true;
  
  
  }




}
