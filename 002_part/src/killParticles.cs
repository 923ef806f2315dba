/*
 * Stops emission after 0.3 seconds and destroys the object after three, so particles already
 * emitted have about 2.7 seconds before the object goes.
 */
using UnityEngine;

[System.Serializable]
public class killParticles : MonoBehaviour
{
  public virtual void Start()
  {
	Invoke("StopEmitter",0.3f);
	Object.Destroy(gameObject, 3);
  }
  
  public virtual void Update()
  {
  }

  public virtual void StopEmitter()
  {
	(((ParticleEmitter)gameObject.GetComponent(typeof(ParticleEmitter)))).emit=false;
  }
  
  public virtual void Main()
  {
  }
}
