using UnityEngine;

/// <summary>
/// Grenade throw button for grenade3's count. Each touch beginning on its texture decrements
/// grenade3.GRENADES3 and launches a clone from spawnpoint, pushed forward by speed.
/// </summary>
public class ThrowGrenade3 : MonoBehaviour {

	public GameObject spawnpoint;
	public GameObject grenade;
	public float speed;
	// Use this for initialization
	void Start () {
	
		 Shoot_Adv.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Every touch beginning on the button this frame throws, so two fingers throw two
		// grenades.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{

				grenade3.GRENADES3--;
				GameObject clone;
				clone = (GameObject)Instantiate (grenade, spawnpoint.transform.position, spawnpoint.transform.rotation);
				clone.rigidbody.AddForce (clone.transform.forward * speed);

				
			}
		}
	
	}
}
