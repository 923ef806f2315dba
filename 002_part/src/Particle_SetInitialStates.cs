/*
 * At start, it advances its particle emitter by initialTime seconds, so the particles appear
 * already spread out.
 */
using UnityEngine;

[System.Serializable]
public class Particle_SetInitialStates : MonoBehaviour
{
  public float initialTime = 10.0f; 
  
  public virtual void Start()
  {
    particleEmitter.Simulate(initialTime);
  }
  
  public virtual void Main()
  {
  }
}
