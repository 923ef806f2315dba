/// <summary>
/// Holds inspector references and the static weaponInd, which BuyGUIUp sets when a buy button is
/// touched.
/// </summary>
[System.Serializable]
public class BuyWeapon : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject insuff;
	public UnityEngine.GameObject text;
	public UnityEngine.GameObject otherGUI;
	public UnityEngine.GameObject otherGUI2;
	[System.NonSerialized]
	public static int weaponInd;
	public BuyWeapon()
	{
	}
	public virtual void Main()
	{
	}
}
