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
	
	// Use this for initialization
	public void Start () {
	
		ShotgunManager.canShoot = true;
		multiTouchEnabled = true;
	}
	
	public void Main() {

	
	}
}
