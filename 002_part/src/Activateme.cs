/*
 * Plays the "rev" animation once each time another script sets the static rev flag.
 */
using UnityEngine;

[System.Serializable]
public class Activateme : MonoBehaviour
{
  public static bool rev; 
  
   public virtual void Update()
  {
  if(rev)
  {
  // The flag is cleared before playing, so one raise of rev gives exactly one play.
  rev=false;
  animation.Play("rev");	
  }
  }

  public virtual void Main()
  {
  }
  
}
