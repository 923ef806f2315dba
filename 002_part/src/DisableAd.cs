/*
 * An empty Start, so the component does nothing when attached.
 */
using System;
using UnityEngine;

[Serializable]
public class DisableAd : MonoBehaviour
    {
	public virtual void Start()
		{
		}
	}
