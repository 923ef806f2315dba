/// <summary>
/// Ammo pickup: when a Player-tagged collider enters the trigger, plays the bSound source, adds
/// Shoot.RenewAmmoInRound to the ammo key named by Shoot.PlayerPrefAmmo and destroys this object.
/// </summary>
[System.Serializable]
public class BulletsUp : UnityEngine.MonoBehaviour
{
	private UnityEngine.AudioSource sound;
	public BulletsUp()
	{
	}
	public virtual void Start()
	{
		// Caches the AudioSource of the object tagged bSound when this object starts.
		this.sound = (UnityEngine.AudioSource)UnityEngine.GameObject.FindWithTag("bSound").GetComponent(typeof(UnityEngine.AudioSource));
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			this.sound.Play();
			UnityEngine.PlayerPrefs.SetInt(Shoot.PlayerPrefAmmo, UnityEngine.PlayerPrefs.GetInt(Shoot.PlayerPrefAmmo) + Shoot.RenewAmmoInRound);
			// Weapon 1 also gets 10 extra pistol ammo on top of the general refill.
			if (WeaponMan.weaponNo == 1)
			{
				UnityEngine.PlayerPrefs.SetInt("Pistol_Ammo", UnityEngine.PlayerPrefs.GetInt("Pistol_Ammo") + 10);
			}
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	public virtual void Main()
	{
	}
}
