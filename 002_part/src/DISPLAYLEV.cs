/// <summary>
/// Every frame, shows the saved LevelXP as text such as /250xP.
/// </summary>
[System.Serializable]
public class DISPLAYLEV : UnityEngine.MonoBehaviour
{
	public DISPLAYLEV()
	{
	}
	public virtual void Update()
	{
		this.gameObject.guiText.text = "/" + UnityEngine.PlayerPrefs.GetInt("LevelXP") + "xP";
	}
	public virtual void Main()
	{
	}
}
