/*
 * Deactivates this object 0.3 seconds after it becomes active; each active frame queues another
 * Not, and the first to run deactivates the object and cancels the rest.
 */
using UnityEngine;

[System.Serializable]
public class startDisappera : MonoBehaviour {
	[System.NonSerialized]
	public static bool shoot=false;

	public void Update () {
		if(gameObject.active){
			Invoke("Not",0.3f);
		}
	}

	public void Not () {
		gameObject.active=false;
		CancelInvoke();
	}
}
