/*
 * A touch that begins on this object's GUI texture while the shared touchActive flag is set plays
 * a camera animation and disables SmoothFollow2D on main, plus drag and mGUI. It then shows
 * tableGUI half a second later.
 */
using UnityEngine;

public class TableFocus : MonoBehaviour {

	public GameObject cam;

	public GameObject tableGUI;

	public GameObject main;

	public GameObject drag;

	public GameObject mGUI;

	public bool jo = false;

public static bool touchActive;

	void Start (){

	touchActive = true;


	}


	void Update (){

	for (var i = 0; i < Input.touchCount; i++){

	var touch = Input.GetTouch(i);


if(touchActive){

	if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){

	cam.animation.Play("TableFocus");

	(main.GetComponent(typeof(SmoothFollow2D)) as SmoothFollow2D).enabled = false;

	drag.active = false;


	// Clearing the static flag blocks further triggers from every instance until it is set true
	// again, as Start does.
	touchActive = false;
	Settings.touchActive3 = false;

	mGUI.active = false;

	Invoke("DisplayTableGUI", 0.5f);

		}
	}

		}


	}

public void DisplayTableGUI(){

		tableGUI.active = true;

	}

}
