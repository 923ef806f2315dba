/*
 * On start, if this object is active, records WeaponManager as 1.
 */
using UnityEngine;

[System.Serializable]
public class IsActive : MonoBehaviour
{
  public virtual void Start()
  {
  	if(gameObject.active)
  	PlayerPrefs.SetInt("WeaponManager", 1);
  }
  public virtual void Main()
  {
  }
}
