/// <summary>
/// Loads the Menu scene when Escape, which Android reports for its back button, is pressed.
/// </summary>
[System.Serializable]
public class BuyWeapons : UnityEngine.MonoBehaviour
{
	public BuyWeapons()
	{
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel("Menu");
		}
	}
	public virtual void Main()
	{
	}
}
