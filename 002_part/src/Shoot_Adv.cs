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

		RaycastHit hit;

		// A touch that begins on the button while the shotgun is ready fires once and clears canShoot,
		// so two touches in one frame fire once. ShotgunManager clears shotgun when it plays the shot
		// and brings canShoot back a second later.
		for (int i = 0; i <Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && ShotgunManager.canShoot)
			{
				ShotgunManager.canShoot = false;
				shotsound.Play();
				shotgun = true;
				Ammo.AMMO--;

				// Damage by tag as in Shoot_Adv2: Head 5, Torso 2, Stomach 3, Leg 2, each arm 1;
				// InjurySight records the part hit, 1 to 6.
				if (Physics.Raycast(spawnpoint.transform.position, spawnpoint.transform.forward, out hit, Range))
				{
					int part = System.Array.IndexOf(new string[] { "Head", "Torso", "Stomach", "Leg", "Arm_L", "Arm_R" }, hit.collider.tag);
					if (part >= 0)
					{
						ZombieAI zombie = (ZombieAI)hit.collider.transform.root.gameObject.GetComponent( typeof(ZombieAI) );
						zombie.ZombieHealth = zombie.ZombieHealth - new int[] { 5, 2, 3, 2, 1, 1 }[part];
						zombie.InjurySight = part + 1;
					}
				}
			}
		}
	}
	
	public void Main() {

	
	}
}
