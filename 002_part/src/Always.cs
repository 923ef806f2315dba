/// <summary>
/// Each frame, checks ThisGame.AK against the thresholds 7, 22, 33, 40 and 46, which unlock weapon
/// numbers 2 to 6. Each unlock runs once: it saves a marker in PlayerPrefs, shows the matching
/// object, selects that weapon in WeaponMan and resets the shooting flags in Shoot.
/// </summary>
[System.Serializable]
public class Always : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject UPistol;
	public UnityEngine.GameObject UShot;
	public UnityEngine.GameObject UChain;
	public UnityEngine.GameObject UMachine;
	public UnityEngine.GameObject UFlame;
	public Always()
	{
	}
	public virtual void Update()
	{
		// The P_Yes key set to 2 marks this unlock as done, and because PlayerPrefs is saved, the
		// block is also skipped in later sessions.
		if (ThisGame.AK >= 7 && UnityEngine.PlayerPrefs.GetInt("P_Yes") != 2)
		{
			UnityEngine.PlayerPrefs.SetInt("P_Yes", 2);
			this.UPistol.active = true;
			// These flag writes match the ones CheckBuy makes after a purchase.
			WeaponMan.weaponNo = 2;
			WeaponMan.activeW = false;
			Shoot.isFlame = false;
			Shoot.initAmmo = true;
			WeaponMan.accessShootGUI = true;
			Shoot.canShoot = false;
			Shoot.down = false;
		}
		// If AK passes several thresholds in the same frame, each block runs in turn and the last
		// one sets weaponNo; at AK 50 with nothing unlocked yet, weapon 6 ends up selected.
		if (ThisGame.AK >= 22 && UnityEngine.PlayerPrefs.GetInt("SG_Yes") != 3)
		{
			UnityEngine.PlayerPrefs.SetInt("SG_Yes", 3);
			this.UShot.active = true;
			WeaponMan.weaponNo = 3;
			WeaponMan.activeW = false;
			Shoot.isFlame = false;
			Shoot.initAmmo = true;
			WeaponMan.accessShootGUI = true;
			Shoot.canShoot = false;
			Shoot.down = false;
		}
		if (ThisGame.AK >= 33 && UnityEngine.PlayerPrefs.GetInt("CS_Yes") != 4)
		{
			UnityEngine.PlayerPrefs.SetInt("CS_Yes", 4);
			this.UChain.active = true;
			WeaponMan.weaponNo = 4;
			WeaponMan.activeW = false;
			Shoot.isFlame = false;
			Shoot.initAmmo = true;
			WeaponMan.accessShootGUI = true;
			Shoot.canShoot = false;
			Shoot.down = false;
		}
		if (ThisGame.AK >= 40 && UnityEngine.PlayerPrefs.GetInt("MG_Yes") != 5)
		{
			UnityEngine.PlayerPrefs.SetInt("MG_Yes", 5);
			this.UMachine.active = true;
			WeaponMan.weaponNo = 5;
			WeaponMan.activeW = false;
			Shoot.isFlame = false;
			Shoot.initAmmo = true;
			WeaponMan.accessShootGUI = true;
			Shoot.canShoot = false;
			Shoot.down = false;
		}
		if (ThisGame.AK >= 46 && UnityEngine.PlayerPrefs.GetInt("FT_Yes") != 6)
		{
			UnityEngine.PlayerPrefs.SetInt("FT_Yes", 6);
			this.UFlame.active = true;
			WeaponMan.weaponNo = 6;
			WeaponMan.activeW = false;
			Shoot.isFlame = false;
			Shoot.initAmmo = true;
			WeaponMan.accessShootGUI = true;
			Shoot.canShoot = false;
			Shoot.down = false;
		}
	}
	public virtual void Main()
	{
	}
}
