using UnityEngine;

[System.Serializable]
public class PlayAnimOnStart : MonoBehaviour {
	public string anim;

	// Use this for initialization
	public void Start () {
		// Fades into the named clip when the object starts.
		animation.CrossFade(anim);
	}

}
