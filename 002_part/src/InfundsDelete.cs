/*
 * Deactivates its own object one second after Start by invoking Hide by name.
 */
using UnityEngine;

[System.Serializable]
public class InfundsDelete : MonoBehaviour
{
  public virtual void Start()
  {
 	// The string must match the Hide method name, or nothing is hidden.
 	Invoke("Hide", 1);
  }
  
  public virtual void Hide()
  {
  	gameObject.active=false;
  }
  
  public virtual void Main()
  { 
  }
}
