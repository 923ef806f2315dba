/*
 * Runs a timed on-screen countdown by chaining Invoke calls 1.1 seconds apart: C5 shows c4, C4
 * shows c3, C3 shows c2, C2 shows c1, and C1 hides all five.
 */
using UnityEngine;

/// <summary>
/// Count down.
/// </summary>
[System.Serializable]
public class CountDown : MonoBehaviour {
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;

	public void Start () {
		// The first step fires 1.1 seconds after start, so C1 hides everything about 5.5 seconds
		// in.
		Invoke("C5",1.1f);
	}

	public void C5 () {
		c1.active=false;
		c2.active=false;
		c3.active=false;
		c4.active=true;
		c5.active=false;
		Invoke("C4",1.1f);
		// This cancels only pending C5 calls, leaving the C4 just scheduled in place.
		CancelInvoke("C5");
	}


	public void C4 () {
		c1.active=false;
		c2.active=false;
		c3.active=true;
		c4.active=false;
		c5.active=false;
		Invoke("C3",1.1f);
		CancelInvoke("C4");
	}

	public void C3 () {
		c1.active=false;
		c2.active=true;
		c3.active=false;
		c4.active=false;
		c5.active=false;
		Invoke("C2",1.1f);
		CancelInvoke("C3");
	}

	public void C2 () {
		c1.active=true;
		c2.active=false;
		c3.active=false;
		c4.active=false;
		c5.active=false;
		Invoke("C1",1.1f);
		CancelInvoke("C2");
	}

	public void C1 () {
		c1.active=false;
		c2.active=false;
		c3.active=false;
		c4.active=false;
		c5.active=false;
	}
}
