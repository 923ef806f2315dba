/// <summary>
/// Every frame, shows Fix.amountFixed out of 3 in this GUIText, for example 2/3.
/// </summary>
[System.Serializable]
public class CansLeft : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int cansLeftH = 0;
	public CansLeft()
	{
	}
	public virtual void Update()
	{
		this.gameObject.guiText.text = Fix.amountFixed.ToString() + "/3";
	}
	public virtual void Main()
	{
	}
}
