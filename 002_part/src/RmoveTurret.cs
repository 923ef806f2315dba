/*
 * Thirty seconds after start, crossfades to the Gone clip and destroys this object one second
 * later.
 */
using UnityEngine;

[System.Serializable]
public class RmoveTurret : MonoBehaviour {
void Start ()
{
	Invoke("Remove", 30);
	
}	
public void Remove ()
{
	animation.CrossFade("Gone");
	Destroy(gameObject, 1);
	
}
}
