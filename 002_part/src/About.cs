/// <summary>
/// When a touch begins on this object's GUI texture, hides the main and simple GUIs and shows the
/// about menu.
/// </summary>
[System.Serializable]
public class About : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject mainGUI;
	public UnityEngine.GameObject GUISimple;
	public UnityEngine.GameObject AboutMenu;
	public About()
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
				// Every touch is checked, so several touches hitting the texture in one frame only
				// reapply the same fixed values.
				this.GUISimple.active = false;
				this.mainGUI.active = false;
				this.AboutMenu.active = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
