/*
 * Turns horizontal swipes on this GUI texture into a page number, purchDisplayNo, that wraps
 * within 1 to 7.
 */
using UnityEngine;

public class GunSwipe : MonoBehaviour
{
	public Vector2 startPos;
	public Vector2 endPos;
	public float swipeThreshold;
	
	public static int purchDisplayNo;
	
	void Start ()
	{		
		purchDisplayNo = 1;
	}
	
	void Update () 
	{
		// Wrapping happens at the start of the next frame, so right after a swipe the value can
		// briefly be 0 or 8.
		if(purchDisplayNo > 7)
			purchDisplayNo = 1;
		
		if(purchDisplayNo < 1)
			purchDisplayNo = 7;
		
		for (var i = 0; i < Input.touchCount; ++i) 
		{
			
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Began) 
			{
				
				if(guiTexture.HitTest (touch.position))
				{	
					startPos = touch.position;
				}
			}
			
			if ((touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position)) || (touch.phase == TouchPhase.Canceled && guiTexture.HitTest (touch.position))) 
			{
				endPos = touch.position;
				
				// A rightward swipe longer than swipeThreshold goes back a page, and a leftward
				// one goes forward. For example, start x 100 and end x 250 with a threshold of 50
				// steps back.
				if(endPos.x > startPos.x && endPos.x - startPos.x > swipeThreshold)
				{
					purchDisplayNo -= 1;
				}
				
				if(endPos.x < startPos.x && (endPos.x - startPos.x)* -1 > swipeThreshold)
				{
					purchDisplayNo += 1;
				}
				
				
			}
			
			
		}
		
		
	}



	
}
