/*
 * Each frame, puts this object under the object tagged SpawnFlash.
 */
using UnityEngine;

public class Flash : MonoBehaviour {
	
	
	void Update () 
	{
		gameObject.transform.parent = GameObject.FindWithTag("SpawnFlash").transform;
	}
	
}
