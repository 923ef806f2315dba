/*
 * Shows SupriseMenu and hides constants while the Player is inside its trigger, and reverses that
 * on exit only if the static EXIT flag is true.
 */
using UnityEngine;

[System.Serializable]
public class SupriseBox : MonoBehaviour
{
  public GameObject SupriseMenu;
  public GameObject constants;
  public static bool EXIT;
   
  public virtual void Start()
  {
	// EXIT is static and set true at start; if another script clears it, the menu stays open after
	// the player leaves.
	EXIT=true;
  }
  
  public virtual void OnTriggerEnter(Collider other)
  {
    if (other.gameObject.tag == "Player")
    {
    SupriseMenu.active=true;
    constants.active=false;
    }
  }
  
  public virtual void OnTriggerExit(Collider others)
  {
  	if (EXIT==true && others.gameObject.tag == "Player")
    {
    SupriseMenu.active=false;
    constants.active=true;
    }
  }

  public virtual void Main()
  {
  }
}
