/*
 * Any touch that begins on its GUI texture closes Menu and brings back ConstantGUI.
 */
using UnityEngine;

[System.Serializable]
public class SurpriseResp_No : MonoBehaviour
{
  public GameObject ConstantGUI;
  public GameObject Menu;
  
  public virtual void Update()
  {
	// Every touch is checked, so a tap still works while another finger is down.
	for (int i = 0; i < (Input.touchCount); i++)
	{
		 Touch touch = Input.GetTouch(i); 
		switch (touch.phase)
		{
			case TouchPhase.Began:
			if (guiTexture.HitTest(touch.position))
			{
			ConstantGUI.active=true;
			Menu.active=false;
			}
			break;				
		}	
	}
  }

  public virtual void Main()
  {
  }
}
