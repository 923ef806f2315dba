/// <summary>
/// When a touch begins on this GUI texture, shows the pause GUI and hides the settings GUI, going
/// back from settings to the pause screen.
/// </summary>
[System.Serializable]
public class BacktoPause : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject PauseGUI;
	public UnityEngine.GameObject setGUI;
	public BacktoPause()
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
				this.PauseGUI.active = true;
				this.setGUI.active = false;
			}
		}
	}
	public virtual void Main()
	{
	}
}
