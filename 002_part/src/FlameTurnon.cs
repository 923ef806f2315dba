using UnityEngine;

[System.Serializable]
public class FlameTurnon : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () {
		// The emitter follows FlameThrowerShoot.FLAME every frame.
		bool oh = true;
			if(FlameThrowerShoot.FLAME == oh)
			particleEmitter.emit = true;
			if(FlameThrowerShoot.FLAME == false)
			particleEmitter.emit = false;
		
	}
}
