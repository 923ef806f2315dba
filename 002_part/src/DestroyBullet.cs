/*
 * Removes this object four seconds after it starts, or at once when its trigger touches an object
 * tagged wall.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBullet : MonoBehaviour
{
  public virtual void Start()
  {
  Object.Destroy(gameObject, 4);
  }
  
  public virtual void OnTriggerEnter(Collider other)
  {
  	if(other.gameObject.tag=="wall")
  	Object.Destroy(gameObject);
  }
  
  public virtual void Main()
  {
  }
}
