/*
 * Plays the ex sound once each time another script sets the static isEx flag, then clears it.
 */
using UnityEngine;

[System.Serializable]
public class IsGrenadeExploded : MonoBehaviour
{
  public static bool isEx;
  public AudioSource ex;
  
  public virtual void Update()
  {
  if(isEx)
  {
  ex.Play();
  isEx=false;
  }
  }

  public virtual void Main()
  {
  }
}
