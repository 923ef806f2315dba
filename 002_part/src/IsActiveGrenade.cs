/*
 * On start, if this object is active, records GrenadeManager as 1 in saved prefs.
 */
using UnityEngine;

[System.Serializable]
public class IsActiveGrenade : MonoBehaviour
{
  public virtual void Start()
  {
  	if(gameObject.active)
  	PlayerPrefs.SetInt("GrenadeManager", 1);
  }
    public virtual void Main()
  {
  }
}
