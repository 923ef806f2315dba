/*
 * Deactivates its own GameObject one second after starting; the object is hidden, not destroyed.
 */
using UnityEngine;
using System.Collections;

public class killself : MonoBehaviour
{

	// Use this for initialization
	IEnumerator Start ()
	{
	yield return new WaitForSeconds (1);
	this.gameObject.active = false;
	}

	public virtual void Main ()
	{
	}
}
