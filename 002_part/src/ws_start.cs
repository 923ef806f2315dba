/*
 * Deactivates its own GameObject three seconds after starting; the object is hidden, not
 * destroyed.
 */
using UnityEngine;
using System.Collections;

public class ws_start : MonoBehaviour
{

	// Use this for initialization
	IEnumerator Start ()
	{
	yield return new WaitForSeconds (3);
	this.gameObject.active = false;
	}

	public virtual void Main ()
	{
	}
}
