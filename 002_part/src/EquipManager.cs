/*
 * Holds one inspector reference, EQUIP; its Update and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class EquipManager : MonoBehaviour
{
  public GameObject EQUIP;  
  public virtual void Update()
  {	
  }

  public virtual void Main()
  { 
  }
}
