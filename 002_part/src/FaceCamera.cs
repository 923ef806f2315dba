/*
 * Every frame turns this object toward the object tagged Player and adds the X, Y, Z Euler offset;
 * the object destroys itself 0.05 seconds after starting.
 */
using UnityEngine;

[System.Serializable]
public class FaceCamera : MonoBehaviour
{
  public GameObject target; 
  public float X = 0.0f;
  public float Y = 0.0f;
  public float Z = 0.0f;
  
  public virtual void Start()
  {
   Object.Destroy(gameObject, 0.05f);
  }
  
  public virtual void Update()
  {
  	target = GameObject.FindWithTag("Player");
    var relativePos = target.transform.position - transform.position;
    // The offset is multiplied on the right, so it turns the object about its own looking-at axes.
    transform.rotation = Quaternion.LookRotation(relativePos) * Quaternion.Euler(X, Y, Z);
  }
  
  public virtual void Main()
  {
  }
}
