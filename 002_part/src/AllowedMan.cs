/// <summary>
/// Each frame, turns on either the enabled or the disabled version of the buy and upgrade buttons,
/// based on saved diamonds and the item DisplayPurch currently shows.
/// </summary>
[System.Serializable]
public class AllowedMan : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject buyEnabled;
	public UnityEngine.GameObject buyDisabled;
	public UnityEngine.GameObject upgradeEnabled;
	public UnityEngine.GameObject upgradeDisabled;
	public AllowedMan()
	{
	}
	public virtual void Update()
	{
		// Without enough diamonds for DisplayPurch.price, both buttons show disabled.
		if (UnityEngine.PlayerPrefs.GetInt("Diamonds") >= DisplayPurch.price)
		{
			// A buy key of 0 means the item is not owned yet, so buying is offered and upgrading
			// is not.
			if (UnityEngine.PlayerPrefs.GetInt(DisplayPurch.buyName) == 0)
			{
				this.buyEnabled.active = true;
				this.buyDisabled.active = false;
				this.upgradeEnabled.active = false;
				this.upgradeDisabled.active = true;
			}
			else
			{
				this.buyEnabled.active = false;
				this.buyDisabled.active = true;
				// Upgrading stays available while the upgrade count is 4 or less; at 5 or more it
				// is disabled.
				if (UnityEngine.PlayerPrefs.GetInt(DisplayPurch.upgradeName) > 4)
				{
					this.upgradeEnabled.active = false;
					this.upgradeDisabled.active = true;
				}
				else
				{
					this.upgradeEnabled.active = true;
					this.upgradeDisabled.active = false;
				}
			}
		}
		else
		{
			this.buyEnabled.active = false;
			this.buyDisabled.active = true;
			this.upgradeEnabled.active = false;
			this.upgradeDisabled.active = true;
		}
	}
	public virtual void Main()
	{
	}
}
