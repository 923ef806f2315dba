/*
 * When exactly one touch begins on this object's GUI texture, it activates others and reset and
 * hides me; frames with more than one touch are ignored.
 */
using UnityEngine;

[System.Serializable]
public class Gobackandhideme : MonoBehaviour
{
	public GameObject others;
	public GameObject me;
	public GameObject reset;
	
	
	
			// Update is called once per frame
	void Update ()
	{	 
		if(Input.touchCount == 1)
		{
		Touch touch = Input.touches[0]; 
        if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
		{ 
		others.active = true;
		me.active = false;
		reset.active = true;
			
		}
		}
	}
}
