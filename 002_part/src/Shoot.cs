/*
 * Drives the touch fire button for the current weapon. A press on this object's GUI texture arms
 * firing, and each Update that finds canShoot and Attack both true fires one sphere-cast shot,
 * damages the zombie part hit according to its tag, and spawns blood splats. For non-knife
 * weapons, each shot also takes a round from a PlayerPrefs counter. Attack is cleared after every
 * shot and restored by Delay after waitTime, which sets the fire rate. Ammo and rounds are stored
 * in PlayerPrefs under the keys held in PlayerPrefAmmo and PlayerPrefRound.
 */
using System;
using UnityEngine;
using Random=UnityEngine.Random;

[Serializable]
public class Shoot : MonoBehaviour {
	 
	 public GameObject CurSplat;
	 public GameObject[] Splats;	
     public GameObject[] muzzleFlash;
    public AudioSource[] shootsound;
    public GameObject spawnpoint;
    public GameObject knife;
    public GameObject fire;
    public GameObject scalableBlade;
    public Color Color1;
    public GameObject crossHair;
    
    
    public GameObject[] RoundGUI;   
    
    [NonSerialized]
	 public static int Range;
    [NonSerialized]
	 public static int GunMult;
    [NonSerialized]
	 public static int Ammo;
    [NonSerialized]
    public static float thickness;
    [NonSerialized]
    public static int AmmoInRound;
    [NonSerialized]
    public static int RenewAmmoInRound;
    [NonSerialized]
    public static int RoundAmount;
    
    [NonSerialized]
    public static string PlayerPrefAmmo;
    [NonSerialized]
    public static string PlayerPrefRound;
    public GameObject[] screenSplats;
    public GameObject AmmoGUI;
    [NonSerialized]
    public static bool initAmmo;
    [NonSerialized]
    public static  bool Walking;
    [NonSerialized]
    public static bool Standing;
    
    [NonSerialized]
    public static string Walk;
    [NonSerialized]
    public static string Stand;
    [NonSerialized]
    public static string bl;
    [NonSerialized]
    public static string Reload;
    [NonSerialized]
	 public static float waitTime;
    [NonSerialized]
	 public static float reloadTime;
    [NonSerialized]
	 public static  bool canShoot;
    public bool Attack;
    [NonSerialized]
    public static bool notKnife;
    [NonSerialized]
    public static bool down;
public int jimbo;
public int divNumber;

[NonSerialized]
public static bool Empty;
[NonSerialized]
public static bool isSaw;
[NonSerialized]
public static float amMult;
[NonSerialized]
public static bool isFlame;
public int displayInt;
public float splurtRange;
public bool check;

 public void Start () {
	 
     // Sets normal game speed and replaces any inspector value of splurtRange with 20.
     Time.timeScale = 1;
        splurtRange = 20;
	}

 public void Update () {
	 
        RaycastHit hit=new RaycastHit();
        HitMe barrel=null;

        for (int a = 0;a<Input.touchCount;a++) {
        
        Touch touch=Input.GetTouch(a);
        // A press only starts firing while down is clear; BTNDelay clears it waitTime later, so
        // repeat taps inside that time are ignored.
        if (!down && touch.phase==TouchPhase.Began && guiTexture.HitTest(touch.position)) {
        if (isFlame) fire.particleEmitter.emit=true;
        animation.Play("ShootDown");
        Attack=true;
        canShoot=true;
        down=true;
        // Cancelling first means only the latest press's timer clears down.
        CancelInvoke("BTNDelay");
        Invoke("BTNDelay",waitTime);
    	
        }
        
       // Releasing any touch, not only one on the button, stops sound, flame and firing;
       // cancelling Delay keeps Attack false until the next press.
       if (touch.phase==TouchPhase.Ended) {

shootsound[WeaponMan.weaponNo].Stop();
	 if (isFlame) fire.particleEmitter.emit=false;
		animation.Play("ShootUp");
     down=false;
     
    canShoot =false;
    Attack=false;
    CancelInvoke("Delay");
	 }
 }
    // Returns the weapon to its stand clip whenever neither the bl clip nor the Reload clip is
    // playing.
    if (!(WeaponMan.curWeapon.animation[bl].enabled || WeaponMan.curWeapon.animation[Reload].enabled)) {  
    
    WeaponMan.curWeapon.animation.CrossFade(Stand);

    }

divNumber=PlayerPrefs.GetInt(PlayerPrefRound);
// Dividing the int count by the float amMult gives a float, so the cast truncates: 7 rounds with
// amMult 5 gives 1.4 + 1 = 2.4, so 2.
displayInt=(int)(PlayerPrefs.GetInt(PlayerPrefRound)/amMult+1);
// Ammo and rounds apply only to non-knife weapons; for the knife, down is cleared every frame, so
// every press is accepted.
if (notKnife) {

// With no ammo, the button is locked (down set, canShoot cleared) and a negative count is clamped
// to zero.
if (PlayerPrefs.GetInt(PlayerPrefAmmo)<=0) {
    canShoot=false;
    down=true;
    animation.Play("ShootDown");
    PlayerPrefs.SetInt(PlayerPrefAmmo,0);

}

// Integer division, so RenewAmmoInRound must not be zero; 25 ammo at 10 per round gives 2.
RoundAmount=PlayerPrefs.GetInt(PlayerPrefAmmo)/RenewAmmoInRound;
for (int b=0;b<RoundGUI.Length;b++)  RoundGUI[b].active=false;
// Exactly one RoundGUI entry is shown, chosen by the displayInt formula, so that index must stay
// below RoundGUI.Length.
RoundGUI[(int)(PlayerPrefs.GetInt(PlayerPrefRound)/amMult+1)].active=true;

if (PlayerPrefs.GetInt(PlayerPrefRound)<=0) {

    PlayerPrefs.SetInt(PlayerPrefRound,0);
    down=true;
    canShoot=false;
    animation.Play("ShootDown");

}

} else down=false;

    // Integer Random.Range excludes its upper bound, so any Splats entry can be picked; Splats
    // must not be empty.
    CurSplat = Splats[Random.Range(0,Splats.Length)];

    // Walk and stand clips are queued only while not firing, so they follow the current clip
    // instead of cutting it.
    if (Walking && !canShoot) WeaponMan.curWeapon.animation.CrossFadeQueued(Walk);
    if (Standing && !canShoot) WeaponMan.curWeapon.animation.CrossFadeQueued(Stand);
    // A held button fires once per waitTime, because Attack is cleared below and only Delay sets
    // it again.
    if (canShoot && Attack) {
       
    shootsound[WeaponMan.soundNo].Play();
    // Adds a random roll of 0 to 89 degrees about the flash's z axis.
    muzzleFlash[WeaponMan.soundNo].transform.Rotate(0,0,Random.Range(0,90));
   
   	Invoke ("ShootNow",0);

    // Each shot takes one stored round; the checks above lock the button once the count reaches
    // zero.
    if (notKnife) PlayerPrefs.SetInt(PlayerPrefRound,PlayerPrefs.GetInt(PlayerPrefRound)-1);
   	
    WeaponMan.curWeapon.animation.CrossFade (bl);
        
       // A sphere of radius thickness is swept from spawnpoint along its forward axis for up to
       // Range units, and only the first collider hit is judged by tag.
       if (Physics.SphereCast(spawnpoint.transform.position, thickness, spawnpoint.transform.forward, out hit, Range)) {
           // Zombie tags look up ZombieAI on the hit collider's root object. Damage is GunMult
           // times 4 for the head, 3 for boss or stomach, 2 for the torso and 1 for limbs; weak
           // takes a flat 50. With GunMult 5, a head shot removes 20.
           if (hit.collider.tag == "Head") {
           ZombieAI zAI=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
           zAI.ZombieHealth-=4*GunMult;
           zAI.InjurySight=1;
           Instantiate(CurSplat, hit.point, Quaternion.identity);
          
			// sqrMagnitude is a squared distance, so with splurtRange 20 the screen splat appears
			// only within about 4.5 units of the Player-tagged object.
			if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
		  Headshot.splat=true;
          Headshot.hit=true;
          // Only head shots pay money and XP, two of each.
          MoneyManager.MONEY+=2;
          PlayerPrefs.SetInt("XP",PlayerPrefs.GetInt("XP")+2);
          if (WeaponMan.weaponNo != 5) Headshot.yes=true;
          // With a flame weapon, any part hit marks the zombie as burning.
          if (isFlame) zAI.fireZombie=true;
          }
          
                if (hit.collider.tag == "Torso") {
              ZombieAI zAI2=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
              zAI2.InjurySight=2;
               zAI2.ZombieHealth-=2*GunMult;
             Instantiate(CurSplat, hit.point, Quaternion.identity);
           if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
           Headshot.splat=true;
           Headshot.hit=true;
           if (isFlame) zAI2.fireZombie=true;
         }
        
        if (hit.collider.tag == "Boss") {
              ZombieAI zAI3=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
              zAI3.InjurySight=2;
               zAI3.ZombieHealth-=3*GunMult;
             Instantiate(CurSplat, hit.point, Quaternion.identity);
           if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
           Headshot.splat=true;
           Headshot.hit=true;
           if (isFlame) zAI3.fireZombie=true;
         }
        
        if (hit.collider.tag == "weak") {
              ZombieAI zAI3=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
              zAI3.InjurySight=3;
               zAI3.ZombieHealth-=50;
             Instantiate(CurSplat, hit.point, Quaternion.identity);
           if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
           Headshot.splat=true;
           Headshot.hit=true;
           if (isFlame) zAI3.fireZombie=true;
         }
         
         if (hit.collider.tag == "Stomach") {
               ZombieAI zAI4=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
               zAI4.ZombieHealth-=3*GunMult;
              zAI4.InjurySight=3;
              Instantiate(CurSplat, hit.point, Quaternion.identity); 
             if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
              Headshot.splat=true;
              Headshot.hit=true;
              if (isFlame) zAI4.fireZombie=true;
              }

              if (hit.collider.tag == "Leg") {
              ZombieAI zAI5=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
              zAI5.ZombieHealth-=1*GunMult;
              zAI5.InjurySight=4;
              Instantiate(CurSplat, hit.point, Quaternion.identity);
			 if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
		   Headshot.splat=true;
          Headshot.hit=true;
          if (isFlame) zAI5.fireZombie=true;
              }
              
              if (hit.collider.tag == "Arm_L") {
              ZombieAI zAI6=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
              zAI6.ZombieHealth-=1*GunMult;
              zAI6.InjurySight=5;
              Instantiate(CurSplat, hit.point, Quaternion.identity);
			  if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange)  screenSplats[Random.Range(0,screenSplats.Length)].active=true;
		   Headshot.splat=true;
          Headshot.hit=true;
          if (isFlame) zAI6.fireZombie=true;
              }
              
              // Barrels read HitMe from the hit object itself, not its root, and are only flagged
              // to explode.
              if (hit.collider.tag == "Barrel") {
              
              
              barrel=(HitMe) hit.collider.transform.gameObject.GetComponent(typeof(HitMe));
               barrel.explode=true;
              
              }
              
               if (hit.collider.tag == "Arm_R") {
               ZombieAI zAI7=(ZombieAI) hit.collider.transform.root.gameObject.GetComponent(typeof(ZombieAI));
               zAI7.ZombieHealth-=1*GunMult;
               zAI7.InjurySight=6;
               Instantiate(CurSplat, hit.point, Quaternion.identity);
                if ((hit.collider.transform.root.gameObject.transform.position-GameObject.FindWithTag("Player").transform.position).sqrMagnitude < splurtRange) screenSplats[Random.Range(0,screenSplats.Length)].active=true;
               Headshot.splat=true;
               Headshot.hit=true;
               if (isFlame) zAI7.fireZombie=true;
              }
	 }
            
            // A miss still waits the full waitTime before the next shot.
            Attack = false;  
	 CancelInvoke("Delay");
	 Invoke("Delay",waitTime);
	}

}
  /// <summary>
  /// Re-arms the next shot; a touch release cancels this pending call.
  /// </summary>
  public void Delay () {
	 Attack = true;
 }
 
 /// <summary>
 /// Lets a new press start firing again.
 /// </summary>
 public void BTNDelay() {
    down=false;
 }
 
 public void CancelFlash() {
 muzzleFlash[WeaponMan.soundNo].active=false;
 }
 
 /// <summary>
 /// Shows the current muzzle flash for 0.01 seconds; cancelling first stops an earlier timer from
 /// hiding a new flash early.
 /// </summary>
 public void ShootNow () {
				muzzleFlash[WeaponMan.soundNo].active=true;
				CancelInvoke ("CancelFlash");
				Invoke ("CancelFlash",0.01f);
 }
 
 public void LateUpdate () {

// LateUpdate runs after animations are applied, so any animated blade scale is overwritten by this
// fixed scale every frame.
scalableBlade.transform.localScale=new Vector3 (1.305587f,1.305587f,1.305587f);

}
}
