/*
 * Swipe-based weapon switching for a touch game, along with several small MonoBehaviours and
 * serializable enums. WeaponMan reads touches on its own GUITexture and steps the static weaponNo
 * around a ring of 1 to 6. Each frame it copies the chosen weapon's animation names, range, damage
 * multiplier and PlayerPrefs ammo keys into static fields on Shoot and CrossHairBehave, then
 * enables the matching entries in WeaponsObj and WeaponsGUI. Slot 1 always loads, but the other
 * slots load only when weaponNo equals a stored PlayerPrefs value; otherwise that slot's
 * purchaseGUI entry is shown. The other classes handle trigger kill zones, GUI text colour and XP
 * display, timed hiding, and a touch button that loads a level.
 */
using UnityEngine;

public class WeaponMan : MonoBehaviour {

public GameObject[] WeaponsObj;
public GameObject[] WeaponsGUI;
/// <summary>
/// Given a new value every Update. Random.Range with int arguments excludes the upper bound, so it
/// holds 1 to 359.
/// </summary>
static public int randRot;
public Vector2 startPos;
public Vector2 endPos;
/// <summary>
/// The selected slot, from 1 to 6, shared through a static. Update wraps it after a swipe and then
/// picks the Shoot settings and the visible objects from it.
/// </summary>
static public int weaponNo;
static public int purchaseNo;
/// <summary>
/// The horizontal distance in screen pixels a touch must travel from startPos before one weapon
/// step is taken.
/// </summary>
public float swipeThreshold;
static public GameObject curWeapon;
public int knifeswipe;
public int yim;
/// <summary>
/// When set, Update calls PlayerPrefs.DeleteAll once and then clears the flag.
/// </summary>
public bool delete;
static public bool initAmmoNo;
static public bool initAmmoNo2;
/// <summary>
/// When set, Update writes MONEY as 10000 once and then clears the flag. It does not change the
/// unlocked weapons itself.
/// </summary>
public bool addWeapon;
public GameObject shootGUI;
public GameObject[] purchaseGUI;
static public int purchasePrice;
public int purchno;
static public bool accessShootGUI;  
/// <summary>
/// Set by the slot blocks in Update when the current slot loads a weapon, and cleared by a swipe.
/// While it is false, the purchase GUI for weaponNo is shown.
/// </summary>
static public bool activeW;
public GameObject pay;
static public int soundNo;

void Start () {
    var Infinity = Mathf.Infinity;
        // MK_Yes is set to 1 on every Start, whatever value was saved before.
        PlayerPrefs.SetInt("MK_Yes", 1); 

                // PlayerPrefs.GetInt returns 0 for a missing key, so 0 here means "never saved".
                // These three keys then get a default of 1 on first run.
                if (PlayerPrefs.GetInt("SetWeapon") == 0)
                    PlayerPrefs.SetInt("SetWeapon",1);

                weaponNo = PlayerPrefs.GetInt("SetWeapon");
                purchaseNo = 1;

                if (PlayerPrefs.GetInt("UnlockedWeapons") == 0)
                    PlayerPrefs.SetInt("UnlockedWeapons",1);

                if (PlayerPrefs.GetInt("SelectedWeapon") == 0)
                    PlayerPrefs.SetInt("SelectedWeapon",1);

                // The ammo and round counts are overwritten on every Start, so the values stored
                // in Shoot.PlayerPrefAmmo keys last only for this scene's lifetime.
                PlayerPrefs.SetInt("Pistol_Ammo", 40);
   		        PlayerPrefs.SetInt("Chainsaw_Ammo", 100);
        	   	PlayerPrefs.SetInt("Machinegun_Ammo", 200);
        		PlayerPrefs.SetInt("Flamethrower_Ammo", 100);
        		PlayerPrefs.SetInt("Shotgun_Ammo", 20);
                PlayerPrefs.SetInt("Knife_Ammo", (int)Infinity);

        		PlayerPrefs.SetInt("Pistol_Round", 10);
       	   		PlayerPrefs.SetInt("Chainsaw_Round", 50);
        	   	PlayerPrefs.SetInt("Machinegun_Round", 50);
        		PlayerPrefs.SetInt("Flamethrower_Round", 25);
        		PlayerPrefs.SetInt("Shotgun_Round", 10);

}

void Update () {

         // A one-shot request carried in a static flag. It plays the "ShootUp" animation once and
         // then clears the flag, so the animation does not restart every frame.
         if(accessShootGUI)
            {
            shootGUI.animation.Play("ShootUp");
            accessShootGUI = false;
        }

        randRot = Random.Range(1,360);

        // Copies the static values into instance fields, as yim does below for weaponNo.
        purchno = purchaseNo;
        
        if(addWeapon == true)
        {
            
            PlayerPrefs.SetInt("MONEY",10000);
            addWeapon = false;
            
        }
        
        if(delete == true)
        {
                PlayerPrefs.DeleteAll();
                delete = false;
        }

        yim = weaponNo;
    
                for (int Count = 0; Count < Input.touchCount; Count ++)
                {
                    var Touches = Input.GetTouch(Count);
               
                    //Track when the finger first touches the screen
                    if(Touches.phase == TouchPhase.Began)
                    {
                    // startPos is recorded only when the touch begins on this object's GUITexture.
                    // A touch that starts elsewhere keeps the old startPos.
                    if (guiTexture.HitTest(Touches.position))
                            startPos = Touches.position;
                    }
       
                    //Track position that the finger ends at, and determine the direction
                    if(Touches.phase == TouchPhase.Ended && guiTexture.HitTest(Touches.position) || Touches.phase == TouchPhase.Moved  & guiTexture.HitTest(Touches.position))
                    {
                        endPos = Touches.position;
                       
                    // A rightward drag steps weaponNo down and a leftward drag steps it up.
                    // Resetting startPos to endPos lets one long drag take several steps. With a
                    // threshold of 50, Moved events at x=160 and x=220 from a start of 100 give
                    // two steps, because each gap is 60.
                    if(endPos.x > startPos.x && endPos.x - startPos.x > swipeThreshold)
                        {
                        weaponNo--;
                        startPos = endPos;
                        // Clearing activeW makes the purchase check below run again for the new
                        // slot. The Shoot flags are reset so the next weapon starts unfired with
                        // ammo re-initialised.
                        activeW = false;
                        Shoot.isFlame = false;
                        Shoot.initAmmo = true;
                        shootGUI.animation.Play("ShootUp");
                    	Shoot.canShoot = false;
                    	Shoot.down = false;
                        }
                            
                    if(endPos.x < startPos.x && (endPos.x - startPos.x)*-1 > swipeThreshold)
                        {
                        
                        weaponNo++;
                        startPos = endPos;
                        
                        	Shoot.isFlame = false;
                        	activeW = false;
                        	// Only a leftward swipe turns pay on. A rightward swipe leaves pay as
                        	// it was.
                        	pay.active = true;
                        	Shoot.initAmmo = true;
                    	shootGUI.animation.Play("ShootUp");
                    	Shoot.canShoot = false;
                    	Shoot.down = false;
                        }
                    }
                }
       
                // Wraps the ring, so 7 becomes 1 and 0 becomes 6. This runs after every touch in
                // the frame has been handled, so several steps taken in one frame are wrapped only
                // once.
                if(weaponNo > 6)
                        weaponNo = 1;
                if(weaponNo < 1)
                        weaponNo = 6;       
        
        // Slot 1 needs no PlayerPrefs check, so it always loads. It uses the stand clip as its
        // reload animation and a reloadTime of 0.
        if(weaponNo == 1)
        {

            curWeapon = WeaponsObj[1];

                    Shoot.Walk = "MKnife_WalkCycle";
   		  	        Shoot.Stand = "MKnife_Stand";
        		    Shoot.bl = "MKnife_Swipe1";  
      	       	    Shoot.Reload = "MKnife_Stand";      	  

                    Shoot.RenewAmmoInRound = 10; 
                    CrossHairBehave.Range = 4;
                    Shoot.Range = 4;  
                    Shoot.thickness = 1;
                    Shoot.GunMult = 2;
                    Shoot.PlayerPrefAmmo = "Knife_Ammo";
        		    Shoot.PlayerPrefRound = "Knife_Round";
                    Shoot.waitTime = 0.8f;
                    Shoot.reloadTime = 0;
                    Shoot.notKnife = false;
                    Shoot.Ammo = PlayerPrefs.GetInt("Knife_Ammo");
                    Shoot.isSaw = false;
                    Shoot.amMult = 1; 
                    Shoot.isFlame = false;
					soundNo = 1;

        }
        
        // A slot loads only if weaponNo equals the number stored under its key. A missing key
        // reads as 0, and weaponNo is never 0 after the wrap, so a slot whose key was never saved
        // is skipped. Each block is a separate if, so if two keys hold the same number, the later
        // block's settings win.
        if(weaponNo == PlayerPrefs.GetInt("P_Yes")) //pistol
        {
        
        		curWeapon = WeaponsObj[2];

        	    Shoot.Walk = "Pistol_WalkCycle";
        	    Shoot.Stand = "Pistol_Hold";
        		Shoot.bl = "Pistol_Shoot";
       		    Shoot.Reload = "Pistol_Reload";

        	    CrossHairBehave.Range = 50;
        		Shoot.Range = 50;
                Shoot.thickness = 0.2f;
        		// The damage multiplier is a base plus the saved upgrade count. For example,
        		// PistolUpgrade = 3 gives 2 + 3 = 5.
        		Shoot.GunMult = 2 + PlayerPrefs.GetInt("PistolUpgrade");
        		Shoot.reloadTime = 2;
        		Shoot.waitTime = 0.4f;
        		Shoot.RenewAmmoInRound = 10;
                Shoot.Ammo = PlayerPrefs.GetInt("Pistol_Ammo");

                Shoot.PlayerPrefAmmo = "Pistol_Ammo";
        		Shoot.PlayerPrefRound = "Pistol_Round";
                Shoot.notKnife = true;
                Shoot.isSaw = false;
                Shoot.amMult = 1;
                Shoot.isFlame = false;
				soundNo = 2;
        }
        if(weaponNo == PlayerPrefs.GetInt("SG_Yes")) //shotgun
        {
            	curWeapon = WeaponsObj[3];

   		        Shoot.Walk = "Shotgun_Hold";
   		  	    Shoot.Stand = "Shotgun_Hold";
        	 	Shoot.bl = "Shotgun_Shoot";
       		    Shoot.Reload = "Shotgun_Reload";

       		    Shoot.thickness = 0.7f;
        	    CrossHairBehave.Range = 10;
        		Shoot.Range = 10;
        		// Base 4 plus the ShotgunUpgrade count. A missing key adds 0.
        		Shoot.GunMult = 4 + PlayerPrefs.GetInt("ShotgunUpgrade");
        		Shoot.reloadTime = 1.5f;
        		Shoot.waitTime = 0.7f;
        		Shoot.RenewAmmoInRound = 10;
                Shoot.Ammo = PlayerPrefs.GetInt("Shotgun_Ammo");

                Shoot.PlayerPrefAmmo = "Shotgun_Ammo";
        		Shoot.PlayerPrefRound = "Shotgun_Round";
                Shoot.notKnife = true;
                Shoot.amMult = 1;
                Shoot.isFlame = true;
				soundNo = 3;

         }

         if(weaponNo == PlayerPrefs.GetInt("CS_Yes")) //chainsaw
        {
            	curWeapon = WeaponsObj[4];

                CrossHairBehave.Range = 5;
        		Shoot.Range = 5;
        		// Base 5 plus the ChainsawUpgrade count. amMult is set to 5 here, as it is for the
        		// next two slots, while the first three slots use 1.
        		Shoot.GunMult = 5 + PlayerPrefs.GetInt("ChainsawUpgrade");
        		Shoot.reloadTime = 2;
        		Shoot.waitTime = 0.4f;
        		Shoot.thickness = 0.6f;
        		Shoot.RenewAmmoInRound = 50;
                Shoot.Ammo = PlayerPrefs.GetInt("Chainsaw_Ammo");
                
                Shoot.PlayerPrefAmmo = "Chainsaw_Ammo";
        		Shoot.PlayerPrefRound = "Chainsaw_Round";

        		Shoot.notKnife = true;
                Shoot.amMult = 5;
                Shoot.isFlame = false;
                
        		Shoot.Walk = "Chainsaw_Hold";
   		  	    Shoot.Stand = "Chainsaw_Hold";
        		Shoot.bl = "Chainsaw_Cut";
        		Shoot.Reload = "Chainsaw_Reload";
				soundNo = 4;
        }

        if(weaponNo == PlayerPrefs.GetInt("MG_Yes")) //Machinegun
        {
            	curWeapon = WeaponsObj[5];

                Shoot.Walk = "Machinegun_Hold";
   		  	    Shoot.Stand = "Machinegun_Hold";
        		Shoot.bl = "Machinegun_Shoot";
       		    Shoot.Reload = "Machinegun_Reload";
        		
        		CrossHairBehave.Range = 50;
        		Shoot.thickness = 0.1f;
        		Shoot.Range = 50;
        		// Same base as the pistol but with the shortest waitTime here, 0.15 seconds, and
        		// the longest reloadTime, 3 seconds, which it shares with the next slot.
        		Shoot.GunMult = 2 + PlayerPrefs.GetInt("MachinegunUpgrade");
        		Shoot.reloadTime = 3;
        		Shoot.waitTime = 0.15f;
        		Shoot.RenewAmmoInRound = 50;
                Shoot.Ammo = PlayerPrefs.GetInt("Machinegun_Ammo");

                Shoot.PlayerPrefAmmo = "Machinegun_Ammo";
        		Shoot.PlayerPrefRound = "Machinegun_Round";
       		    Shoot.notKnife = true;
       		    Shoot.amMult = 5;
       		    Shoot.isFlame = false;
				soundNo = 5;
        }

            if(weaponNo == PlayerPrefs.GetInt("FT_Yes")) //Scorcher/Flamethrower
        {
        	   	curWeapon = WeaponsObj[6];

                Shoot.Walk = "Flamethrower_Hold";
          	    Shoot.Stand = "Flamethrower_Hold";
        		Shoot.bl = "Flamethrower_Shoot";
        		Shoot.Reload = "Flamethrower_Reload";
        			   	
        		Shoot.thickness = 1;
				CrossHairBehave.Range = 9;
        		Shoot.Range = 9;
        		// Base 4 plus the ScorcherUpgrade count.
        		Shoot.GunMult = 4 + PlayerPrefs.GetInt("ScorcherUpgrade");
        		Shoot.reloadTime = 3;
        		Shoot.waitTime = 0.2f;
        		Shoot.RenewAmmoInRound = 25;
                Shoot.Ammo = PlayerPrefs.GetInt("Flamethrower_Ammo");

                Shoot.PlayerPrefAmmo = "Flamethrower_Ammo";
        		Shoot.PlayerPrefRound = "Flamethrower_Round";
       		    Shoot.notKnife = true;
       		    Shoot.amMult = 5;
       		    Shoot.isFlame = true;
				soundNo = 6;
        }



        //purchase and view!
        if(!activeW)
        {
        for (var g=0; g < purchaseGUI.Length; g++)
        {
            purchaseGUI[g].active = false;
        }
        
        purchaseGUI[weaponNo-1].active = true;
        
        
        }
        else
        {
        
        for (var q=0; q < purchaseGUI.Length; q++)
        {
            purchaseGUI[q].active = false;
        }
        
        }



        // WeaponsObj and WeaponsGUI are indexed 1 to 6, and index 0 is never touched, so both
        // arrays need at least 7 entries. When a slot does not load, only its WeaponsGUI entry is
        // switched off. curWeapon, the Shoot settings and the active WeaponsObj stay as they were
        // for the last slot that loaded.
        if(weaponNo == 1) //Knife
        {
            activeW = true;
            WeaponsObj[1].active = true;
            WeaponsObj[2].active = false;
            WeaponsObj[3].active = false;
            WeaponsObj[4].active = false;
            WeaponsObj[5].active = false;
            WeaponsObj[6].active = false;
            
            WeaponsGUI[1].active = true;
            WeaponsGUI[2].active = false;
            WeaponsGUI[3].active = false;
            WeaponsGUI[4].active = false;
            WeaponsGUI[5].active = false;
            WeaponsGUI[6].active = false;
        }
        else
        WeaponsGUI[1].active = false;
        

        if(weaponNo == PlayerPrefs.GetInt("P_Yes")) //pistol
        {
            activeW = true;
            WeaponsObj[1].active = false;
            WeaponsObj[2].active = true;
            WeaponsObj[3].active = false;
            WeaponsObj[4].active = false;
            WeaponsObj[5].active = false;
            WeaponsObj[6].active = false;
            
            WeaponsGUI[1].active = false;
            WeaponsGUI[2].active = true;
            WeaponsGUI[3].active = false;
            WeaponsGUI[4].active = false;
            WeaponsGUI[5].active = false;
            WeaponsGUI[6].active = false;
        }
        else
            WeaponsGUI[2].active = false;
        
        if(weaponNo == PlayerPrefs.GetInt("SG_Yes")) //shotgun
         {
             activeW = true;
             WeaponsObj[1].active = false;
             WeaponsObj[2].active = false;
             WeaponsObj[3].active = true;
             WeaponsObj[4].active = false;
             WeaponsObj[5].active = false;
             WeaponsObj[6].active = false;
            
             WeaponsGUI[1].active = false;
             WeaponsGUI[2].active = false;
             WeaponsGUI[3].active = true;
             WeaponsGUI[4].active = false;
             WeaponsGUI[5].active = false;
             WeaponsGUI[6].active = false;
		}
        else
            WeaponsGUI[3].active = false;
        
        if(weaponNo == PlayerPrefs.GetInt("CS_Yes")) //chainsaw
        {
             activeW = true;
             WeaponsObj[1].active = false;
             WeaponsObj[2].active = false;
             WeaponsObj[3].active = false;
             WeaponsObj[4].active = true;
             WeaponsObj[5].active = false;
             WeaponsObj[6].active = false;
    
             WeaponsGUI[1].active = false;
             WeaponsGUI[2].active = false;
             WeaponsGUI[3].active = false;
             WeaponsGUI[4].active = true;
             WeaponsGUI[5].active = false;
             WeaponsGUI[6].active = false;
         }
        else
            WeaponsGUI[4].active = false;
        
        if(weaponNo == PlayerPrefs.GetInt("MG_Yes")) //Machinegun
        {
             activeW = true;
             WeaponsObj[1].active = false;
             WeaponsObj[2].active = false;
             WeaponsObj[3].active = false;
             WeaponsObj[4].active = false;
             WeaponsObj[5].active = true;
             WeaponsObj[6].active = false;
            
             WeaponsGUI[1].active = false;
             WeaponsGUI[2].active = false;
             WeaponsGUI[3].active = false;
             WeaponsGUI[4].active = false;
             WeaponsGUI[5].active = true;
             WeaponsGUI[6].active = false;
		}
        else
            WeaponsGUI[5].active = false;

        if(weaponNo == PlayerPrefs.GetInt("FT_Yes")) //Scorcher/Flamethrower
        {
        
            activeW = true;
            WeaponsObj[1].active = false;
           	WeaponsObj[2].active = false;
           	WeaponsObj[3].active = false;
            WeaponsObj[4].active = false;
            WeaponsObj[5].active = false;
            WeaponsObj[6].active = true;
    
            WeaponsGUI[1].active = false;
            WeaponsGUI[2].active = false;
            WeaponsGUI[3].active = false;
            WeaponsGUI[4].active = false;
            WeaponsGUI[5].active = false;
            WeaponsGUI[6].active = true;
        }
        else
            WeaponsGUI[6].active = false;
          
        }

}

/// <summary>
/// Cross-fades this object's Animation between the Walk and Stop clips each frame, following the
/// static Shoot.Walking flag.
/// </summary>
public class WalkAndStop : MonoBehaviour
{

    public string Walk;
    public string Stop;
		static public bool Walking;
		static public bool Reloading;

	void Update()
	{
        if(Shoot.Walking == true)
        {
            animation.CrossFade(Walk);
        }
        else if(Shoot.Walking == false)
        {   
        		animation.CrossFade(Stop);
        }
	
	}

}
/// <summary>
/// On a trigger hit from a collider tagged "Killzone", finds ZombieAI on the root of this object's
/// hierarchy, so the collider can sit on a child object. It subtracts 10 health when isb is set and
/// sets health to 0 otherwise.
/// </summary>
public class ZoneDie : MonoBehaviour
{

    public bool isb = false;

    void OnTriggerEnter (Collider other)
    {
        
        if(other.gameObject.tag == "Killzone")
        {
            if(isb){
                ZombieAI zombie = gameObject.transform.root.gameObject.GetComponent<ZombieAI>();
                zombie.ZombieHealth -= 10;
            }
            else {
                 //one shot kill
                gameObject.transform.root.gameObject.GetComponent<ZombieAI>().ZombieHealth = 0;
            }
         }
    }
}

/// <summary>
/// Each frame, tints this GUIText green when the saved MONEY is at least price and red otherwise. A
/// missing MONEY key reads as 0, so any positive price shows red.
/// </summary>
public class canBuy : MonoBehaviour
{
public int price;
public string variable;
public Color colorgreen;
public Color colorred;

void Update()
{
if(PlayerPrefs.GetInt("MONEY") >= price)
gameObject.guiText.color = colorgreen;
else
gameObject.guiText.color = colorred;
}
}
/// <summary>
/// Sets the GUIText material colour once at Start. It is not updated again if color1 changes later.
/// </summary>
public class colour : MonoBehaviour
{
        public Color color1;
        
        void Start()
        {
            gameObject.guiText.material.color = color1;
            }
        
            }


/// <summary>
/// Rewrites the text every frame from the saved XP, so changes made elsewhere show up on the next
/// frame. A missing key shows 0.
/// </summary>
public class displayXP : MonoBehaviour
{
void Update()
{
gameObject.guiText.text = PlayerPrefs.GetInt("XP").ToString();
}
}
/// <summary>
/// Deactivates this object time seconds after Start, through Invoke.
/// </summary>
public class hideme : MonoBehaviour
{
public int time;
void Start()
{
Invoke("Hide", time);
}
void Hide()
{
gameObject.active = false;
}
}
/// <summary>
/// A touch that begins on this GUITexture stores Mode = 1 and loads the "SurvivalNo2" scene.
/// Time.timeScale carries across scene loads, so it is reset to 1 first so the new scene does not
/// start paused or slowed.
/// </summary>
public class loadsips : MonoBehaviour
{

public GameObject splash;

void Update () {
    
    for (int Count = 0; Count < Input.touchCount; Count ++)
        {
            var Touches = Input.GetTouch (Count);
       
            if(Touches.phase == TouchPhase.Began)
                if (guiTexture.HitTest (Touches.position))
            {
                PlayerPrefs.SetInt("Mode", 1);
                Time.timeScale = 1;
                Application.LoadLevel("SurvivalNo2");
                splash.active = true;
                

            }
            
        }
}
}

public class lockRot : MonoBehaviour
{

void Update () {

}

}

/// <summary>
/// Any collider tagged "Player" that enters this trigger sets the static Health.LIVES to 0 at once.
/// </summary>
public class PlayerKillZone : MonoBehaviour
{
    void OnTriggerEnter (Collider other)
    {
           if(other.gameObject.tag == "Player")
            {
                Health.LIVES = 0;
            }
    }
}

/// <summary>
/// The enums below give every member an explicit value, so the integers Unity serializes stay the
/// same if members are reordered or added.
/// </summary>
[System.Serializable]
public enum	CharacterState
{
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4
}

[System.Serializable]
public enum	GyroAccel
{
	Accelero = 0,
	Gyro = 1,
	Classic = 2
}

[System.Serializable]
public enum	MovementTransferOnJump
{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3
}

[System.Serializable]
public enum	GUIComponent
{
	Health = 0,
	Bullet = 1,
	Clip = 2,
	Init = 3 
}

[System.Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1,
}

[System.Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}

[System.Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

[System.Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[System.Serializable]
public enum Dof34QualitySetting
{
	/// <summary>
	/// Numbering starts at 1 rather than 0, so a zero value from default(Dof34QualitySetting)
	/// matches no named member.
	/// </summary>
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[System.Serializable]
public enum DofBlurriness
{
	/// <summary>
	/// The values double from one member to the next, 1, 2 and 4, rather than counting up.
	/// </summary>
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[System.Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}

[System.Serializable]
public enum BokehDestination
{
	/// <summary>
	/// The values are bit patterns. BackgroundAndForeground equals Background | Foreground, which
	/// is 0x1 | 0x2 = 0x3, so a mask test against either single bit matches the combined value.
	/// </summary>
	Background = 0x1,
	Foreground = 0x2,
	BackgroundAndForeground = 0x3,
}

[System.Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}

[System.Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

[System.Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[System.Serializable]
public enum AAMode
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2,
}
