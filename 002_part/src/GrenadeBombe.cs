/*
 * Runs a grenade's fuse: after 2.9 seconds it sets the shared static flag IsGrenadeExploded.isEx,
 * and at 3 seconds it spawns the explosion and radius prefabs at its own position and rotation,
 * then destroys itself. Hitting a body-part trigger detonates it at once by the same steps.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Runtime.CompilerServices;

public class GrenadeBombe : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject radius;
	public UnityEngine.GameObject explosion;
	public UnityEngine.AudioSource exp;

	public virtual IEnumerator Start()
	{
		// The flag is set 0.1 seconds before the explosion spawns.
		this.Invoke("Noise", 2.9f);
		yield return new UnityEngine.WaitForSeconds(3f);
		UnityEngine.Object.Instantiate((UnityEngine.Object) this.explosion, this.gameObject.transform.position, this.gameObject.transform.rotation);
		UnityEngine.Object.Instantiate((UnityEngine.Object) this.radius, this.gameObject.transform.position, this.gameObject.transform.rotation);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Noise()
	{
		IsGrenadeExploded.isEx = true;
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Only these six tags cause an early detonation; any other collider is ignored.
		if (other.gameObject.tag == "Head" || other.gameObject.tag == "Torso" || other.gameObject.tag == "Stomach" || other.gameObject.tag == "Leg" || other.gameObject.tag == "Arm_L" || other.gameObject.tag == "Arm_R")
		{
			this.Invoke("Noise", 0f);
			UnityEngine.Object.Instantiate((UnityEngine.Object) this.explosion, this.gameObject.transform.position, this.gameObject.transform.rotation);
			UnityEngine.Object.Instantiate((UnityEngine.Object) this.radius, this.gameObject.transform.position, this.gameObject.transform.rotation);
			// Destroying the object stops the Start coroutine, so an impact detonation is not
			// followed by a second timed one.
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
