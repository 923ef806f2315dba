/*
 * When this component starts, it deletes every key saved in PlayerPrefs.
 */
using UnityEngine;

public class pauseit : MonoBehaviour {
	
	void Start () {			
        PlayerPrefs.DeleteAll ();
	}

	void Update () {
	}
}
