using UnityEngine;

[System.Serializable]
public class FlameTurnon : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () {
		// The emitter follows FlameThrowerShoot.FLAME every frame.
			if(FlameThrowerShoot.FLAME)
			particleEmitter.emit = true;
			if(FlameThrowerShoot.FLAME == false)
			particleEmitter.emit = false;
		
	}
}
