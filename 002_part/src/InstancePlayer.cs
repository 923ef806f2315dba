/*
 * Spawns one copy of the assigned Player prefab, at that prefab's stored position and rotation,
 * when this component awakes.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
public class InstancePlayer : UnityEngine.MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.Instantiate((UnityEngine.Object) this.Player, this.Player.transform.position, this.Player.transform.rotation);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
	public UnityEngine.GameObject Player;
}
