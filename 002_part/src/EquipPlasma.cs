/*
 * Each frame shows one of three states for the plasma slot from saved prefs, and a single-finger
 * tap on its GUI texture equips it and loads the Equip scene.
 */
using UnityEngine;

[System.Serializable]
public class EquipPlasma : MonoBehaviour
{
  public GameObject dist;
  public GameObject ws;
  public GameObject other; 
  
  public virtual void Update()
  {
  	// WeaponManager of 4 is checked before PG_Bought, so once equipped the slot shows other even
  	// though it is also bought.
  	if (PlayerPrefs.GetInt("WeaponManager")==4)
  	{
  	gameObject.active = false;
  	other.active=true;
  	dist.active=false;
  	}
  	else if (PlayerPrefs.GetInt("PG_Bought")==4)
  	{
  	gameObject.active = true;
  	other.active=false;
  	dist.active=false;
  	}
  	else
  	{
  	gameObject.active = false;
  	other.active=false;
  	dist.active=true;
  	}
  	
  		// Only exactly one touch is read, so nothing happens while a second finger is down.
  		if ((Input.touchCount) == 1)
		{
			Touch touch = Input.touches[0];
			switch (touch.phase)
			{
				case TouchPhase.Began:
				// A tap equips only when PG_Bought is 4, so an unbought slot ignores taps.
				if (guiTexture.HitTest(touch.position) && PlayerPrefs.GetInt("PG_Bought")==4)
			    {
				PlayerPrefs.SetInt("WeaponManager",4);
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
