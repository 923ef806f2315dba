using UnityEngine;

/// <summary>
/// Grenade throw button. Each touch beginning on its texture decrements Grenade2.GRENADES2 and
/// launches a grenade clone from spawnpoint with force along its forward axis times speed.
/// </summary>
public class ThrowGrenade2 : MonoBehaviour {

	public GameObject spawnpoint;
	public GameObject grenade;
	public float speed;
	// Use this for initialization
	void Start () {
	
		 Shoot_Adv.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		// This method does not check the count, and two fingers in one frame throw two grenades.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{

				Grenade2.GRENADES2--;
				GameObject clone;
				clone = (GameObject)Instantiate (grenade, spawnpoint.transform.position, spawnpoint.transform.rotation);
				clone.rigidbody.AddForce (clone.transform.forward * speed);

				
			}
		}
	
	}
}
