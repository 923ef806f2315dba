using UnityEngine;

/// <summary>
/// Grenade launcher reload button. A touch on it while Ammo3.EMPTY is true sets launcherman.launch
/// and, two seconds later, refills Ammo3.AMMO to 5 and clears EMPTY.
/// </summary>
public class reloadgrenade : MonoBehaviour {

	void Start () {
	
		 Shoot_Adv.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				
				if(Ammo3.EMPTY == true)
				{
					
					launcherman.launch = true;
					// EMPTY stays true until Reload runs, so repeated taps queue several calls.
					// The CancelInvoke in Reload drops the rest, so the refill happens once.
					Invoke("Reload", 2);
				}
			}
		}
	}
	
	void Reload()
	{
		Ammo3.AMMO = 5;
		Ammo3.EMPTY = false;
		
		CancelInvoke("Reload");
	
	}
}
