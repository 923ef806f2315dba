/*
 * Clears Health.DEAD at start, then plays CameraFall and clears the flag again each time it
 * becomes true.
 */
using UnityEngine;

[System.Serializable]
public class KillCam : MonoBehaviour
{
  public virtual void Start()
  {
   Health.DEAD=false;
  }

  public virtual void Update()
  {
    if(Health.DEAD)
  	{
  	animation.Play("CameraFall");
  	Health.DEAD=false;
  	}
  }

  public virtual void Main()
  {
  }
}
