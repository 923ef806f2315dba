/*
 * Fires the pistol button. Each touch that begins on this GUI texture casts a ray from spawnpoint
 * along its forward axis, up to Range. A hit on a tagged body part takes health from that part's
 * ZombieAI, records InjurySight and spawns CurSplat at the hit point. Every shot also spends
 * Ammo2.AMMO and raises the PistolManagert and startDisappera flags.
 */
using UnityEngine;


public class Shoot_Adv2 : MonoBehaviour {

    public GameObject MFlash;
    public GameObject SGFlash;
    public GameObject rayline;
    public GameObject rayline2;
    public GameObject spawnpoint;
    public GameObject FlashPoint;
    public float speed;
    public int Range = 10000;
    public ZombieAI objective;
    public Transform Spawn;
    public Transform cam;
    public LayerMask myLayerMask;
    public bool isHit = false;
	
	public GameObject CurSplat;
	public GameObject[] Splats;
	public int randSplat;

	// Camera.main may not be read while the component is constructed, so it is read here.
	void Start () {
		cam = Camera.main.transform;
	}

	void Update () {
		

		ZombieAI zombie = null;

	
		RaycastHit hit;

		// The loop checks every touch, so two fingers beginning on the button in one frame fire
		// two shots.
		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{

				if (Physics.Raycast(spawnpoint.transform.position, spawnpoint.transform.forward, out hit, Range)) 
				{
					// A collider has one tag, so at most one of these blocks runs. The damage is
					// Head 5, Torso 2, Stomach 3, Leg 2 and each arm 1, and InjurySight runs from
					// 1 to 6 in that order.
					if(hit.collider.tag == "Head")
					{
						

						
						// The ZombieAI is taken from the root of the hit collider's hierarchy, so
						// the part colliders must sit under an object that carries one.
						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						
						zombie.ZombieHealth = zombie.ZombieHealth - 5;
						zombie.InjurySight = 1;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					if(hit.collider.tag == "Torso")
					{
						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						zombie.InjurySight = 2;
						
						zombie.ZombieHealth = zombie.ZombieHealth - 2;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					
					if(hit.collider.tag == "Stomach")
					{
						Debug.Log("Shot, got you.");

						
						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						
						zombie.ZombieHealth = zombie.ZombieHealth - 3;
						zombie.InjurySight = 3;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					
					
					if(hit.collider.tag == "Leg")
					{
						
						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						
						zombie.ZombieHealth = zombie.ZombieHealth - 2;
						zombie.InjurySight = 4;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					
					
					
					if(hit.collider.tag == "Arm_L")
					{

						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						
						zombie.ZombieHealth = zombie.ZombieHealth - 1;
						zombie.InjurySight = 5;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					if(hit.collider.tag == "Arm_R")
					{

						zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );  
						
						zombie.ZombieHealth = zombie.ZombieHealth - 1;
						zombie.InjurySight = 6;
						
						Instantiate( CurSplat, hit.point, Quaternion.identity );
					}
					
				}
				// Runs for every shot, hit or miss, so shooting a wall or the sky also spends a round.
				Ammo2.AMMO--;
				// These static flags are set on every shot, hit or miss.
				PistolManagert.pShoot = true;
				startDisappera.shoot = true;
			}
		}
		
		
		
		
		
		// A new splat is picked after the touch loop, so this frame's shots use the one picked
		// last frame. The very first frame uses the inspector value. Splats must hold at least one
		// prefab for this index to exist.
		CurSplat = Splats[Random.Range(0, Splats.Length)];
		
		
	}
	
	/// <summary>
	/// Hides MFlash and cancels any pending Flash invokes, so it runs at most once per scheduling.
	/// </summary>
	void Flash ()
	{
		MFlash.active = false;
		CancelInvoke("Flash");
	}
}
