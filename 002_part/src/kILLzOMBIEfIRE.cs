/*
 * Stops its particle emitter from emitting two seconds after start, leaving existing particles to
 * finish and keeping the object.
 */
using UnityEngine;

[System.Serializable]
public class kILLzOMBIEfIRE : MonoBehaviour
{
  public virtual void Start()
  {
	Invoke("StopEmitter",2);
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
