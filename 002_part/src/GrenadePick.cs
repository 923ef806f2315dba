/*
 * Plays the cha sound once each time another script sets the static gren flag, then clears it.
 */
using UnityEngine;

[System.Serializable]
public class GrenadePick : MonoBehaviour
{
  public static bool gren;
  public AudioSource cha;
  
  public virtual void Update()
  {
  if(gren)
  {
  cha.Play();
  gren=false;
  }
  }

  public virtual void Main()
  {
  }
}
