using UnityEngine;


public class Shoot_Adv : MonoBehaviour {

    public GameObject MFlash;
    public AudioSource shotsound;
    public GameObject SGFlash;
    public GameObject rayline;
    public GameObject rayline2;
    public GameObject spawnpoint;
    public GameObject FlashPoint;
    public float speed;
    public bool poo = false;
	public bool yoho;
	public GUITexture tran;
	static public bool shotgun = false;
	static public bool multiTouchEnabled;
	public int Range = 10000;
	
	// Use this for initialization
	public void Start () {
	
		ShotgunManager.canShoot = true;
		multiTouchEnabled = true;
	}
	
	public void Update () {

		ZombieAI bonus = null;

		RaycastHit hit;

		// Every touch that begins on the button while the shotgun is ready fires once. ShotgunManager
		// clears shotgun and canShoot when it plays the shot, so neither is reset here.
		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && ShotgunManager.canShoot)
			{
				shotsound.Play();
				shotgun = true;
				Ammo.AMMO--;

				// Damage by tag as in Shoot_Adv2: Head 5, Stomach 3, Torso 2, Leg 2, each arm 1.
				if (Physics.Raycast(spawnpoint.transform.position, spawnpoint.transform.forward, out hit, Range))
				{
					if(hit.collider.tag == "Head")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 5;
						bonus.InjurySight = 1;
					}
					if(hit.collider.tag == "Torso")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 2;
						bonus.InjurySight = 2;
					}
					if(hit.collider.tag == "Stomach")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 3;
						bonus.InjurySight = 3;
					}
					if(hit.collider.tag == "Leg")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 2;
						bonus.InjurySight = 4;
					}
					if(hit.collider.tag == "Arm_L")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 1;
						bonus.InjurySight = 5;
					}
					if(hit.collider.tag == "Arm_R")
					{
						bonus = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						bonus.ZombieHealth = bonus.ZombieHealth - 1;
						bonus.InjurySight = 6;
					}
				}
			}
		}
	}
	
	public void Main() {

	
	}
}
