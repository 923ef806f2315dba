/*
 * Each touch that begins on its GUI texture spawns turretPrefab at spawn's position, with the
 * prefab's own rotation, then deactivates this button.
 */
using UnityEngine;

[System.Serializable]
public class SpawnTurret : MonoBehaviour
{
  public GameObject turretPrefab;
  public Transform spawn;
  
  public virtual void Update()
  {
  	for (int i = 0; i < (Input.touchCount); i++)
	{
		 Touch touch = Input.GetTouch(i); 
		switch (touch.phase)
		{
			case TouchPhase.Began:
			if (guiTexture.HitTest(touch.position))
			{
				Instantiate(turretPrefab, spawn.position,turretPrefab.transform.rotation);
				// While the button is inactive, Update no longer runs, so no further turrets come
				// until something reactivates it.
				gameObject.active = false;
			}
			break;				
		}	
	}
  }

  public virtual void Main()
  {
  }
}
