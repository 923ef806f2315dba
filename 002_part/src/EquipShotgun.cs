/*
 * Shows either this button or other depending on whether WeaponManager is 1, and a single-finger
 * tap sets WeaponManager to 1 and loads the Equip scene, with no purchase check.
 */
using UnityEngine;

[System.Serializable]
public class EquipShotgun : MonoBehaviour
{
  public GameObject other;
  public GameObject ws;

  public virtual void Update()
  {
  	
  	// These two writes are always overwritten by the if/else below in the same frame.
  	gameObject.active=false;
  	other.active=true;
  	
  	
  	if (PlayerPrefs.GetInt("WeaponManager")==1)
  	{
  	gameObject.active = false;
  	other.active=true;
  	}
  	else
  	{
  	gameObject.active = true;
  	other.active=false;
  	}
  	
  	if ((Input.touchCount) == 1)
		{
			Touch touch = Input.touches[0];
			switch (touch.phase)
			{
				case TouchPhase.Began:
				if (guiTexture.HitTest(touch.position))
			    {
				PlayerPrefs.SetInt("WeaponManager",1);
				ws.active=true;
				Application.LoadLevel("Equip");
			    }
				break;				
			}	
		}
  }
  
  public virtual void Main()
  {
  }
}
