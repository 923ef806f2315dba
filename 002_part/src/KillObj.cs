/*
 * Destroys itself after 0.1 seconds and stops colliding with any object tagged RD that it hits.
 */
using UnityEngine;

[System.Serializable]
public class KillObj : MonoBehaviour
{
  public virtual void Start()
  {
	Object.Destroy(gameObject, 0.1f);
  }
  
  public virtual void OnCollisionEnter(Collision collision)
  {
    if(collision.gameObject.tag=="RD")
    Physics.IgnoreCollision(collision.collider,collider);
  }
  
  public virtual void Main()
  {
  }
}
