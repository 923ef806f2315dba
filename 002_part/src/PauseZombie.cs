/*
 * Reparents this object under newObject every frame, so it stays attached even if moved elsewhere.
 */
using UnityEngine;

[System.Serializable]
public class PauseZombie : MonoBehaviour
{
	public GameObject newObject;
	
	
	
 void Update ()
 {
transform.parent = newObject.transform;
	 
 }
}
