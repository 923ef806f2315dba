/*
 * Switches the crosshair between its inactive and active objects as Zombie-tagged colliders enter
 * and leave this trigger, starting on the inactive one.
 */
using UnityEngine;

[System.Serializable]
public class Radar_Detect : MonoBehaviour {
	public GameObject Crosshair_UnActive;
	public GameObject Crosshair_Active;
	public bool poo=false;

	public void Start () {
		Crosshair_Active.active = false;
		Crosshair_UnActive.active = true;
	}

	public void OnTriggerEnter ( Collider hit ) {
		if ( hit.gameObject.tag=="Zombie" ) {
			Crosshair_Active.active = true;
			Crosshair_UnActive.active = false;
			poo=true;
		}
	}

	public void OnTriggerExit ( Collider hit1 ) {
		if ( hit1.gameObject.tag=="Zombie" ) {
			Crosshair_Active.active = false;
			Crosshair_UnActive.active = true;
			poo=true;
		}
	}
}
