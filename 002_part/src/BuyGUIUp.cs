/// <summary>
/// On touch, opens the buy menu and stores num in the static BuyWeapon.weaponInd to record which
/// weapon was chosen.
/// </summary>
[System.Serializable]
public class BuyGUIUp : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject buyMenu;
	public int num;
	public bool jim;
	public BuyGUIUp()
	{
	}
	public virtual void Update()
	{
		int touches = UnityEngine.Input.touchCount;
		for (int i = 0; i < touches; i++)
		{
			UnityEngine.Touch hit = UnityEngine.Input.GetTouch(i);
			if (hit.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(hit.position))
			{
				// jim is set to true here and never reset in this class.
				this.jim = true;
				this.buyMenu.active = true;
				BuyWeapon.weaponInd = this.num;
			}
		}
	}
	public virtual void Main()
	{
	}
}
