/// <summary>
/// Handles a purchase on a single-finger touch. With enough MONEY it subtracts price, stores number
/// under the variable key, selects that weapon and shows notify; otherwise it shows cantBuy and
/// moves weaponNo back by one.
/// </summary>
[System.Serializable]
public class CheckBuy : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject notify;
	public UnityEngine.GameObject cantBuy;
	public int price;
	public string variable;
	public int number;
	public bool check;
	public CheckBuy()
	{
	}
	public virtual void Update()
	{
		// Touches with more than one finger down are ignored.
		if (UnityEngine.Input.touchCount == 1)
		{
			UnityEngine.Touch finger0 = UnityEngine.Input.touches[0];
			if (finger0.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(finger0.position))
			{
				this.check = true;
				// For example, a price of 100 with MONEY at 250 leaves 150 and sets the variable
				// key to number.
				if (UnityEngine.PlayerPrefs.GetInt("MONEY") >= this.price)
				{
					UnityEngine.PlayerPrefs.SetInt(this.variable, this.number);
					UnityEngine.PlayerPrefs.SetInt("MONEY", UnityEngine.PlayerPrefs.GetInt("MONEY") - this.price);
					this.notify.active = true;
					WeaponMan.weaponNo = this.number;
					WeaponMan.activeW = false;
					Shoot.isFlame = false;
					Shoot.initAmmo = true;
					WeaponMan.accessShootGUI = true;
					Shoot.canShoot = false;
					Shoot.down = false;
				}
				else
				{
					this.cantBuy.active = true;
					// Both branches write the same WeaponMan and Shoot flags; only the weaponNo
					// value differs.
					WeaponMan.weaponNo = WeaponMan.weaponNo - 1;
					WeaponMan.activeW = false;
					Shoot.isFlame = false;
					Shoot.initAmmo = true;
					WeaponMan.accessShootGUI = true;
					Shoot.canShoot = false;
					Shoot.down = false;
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}
