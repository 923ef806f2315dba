/// <summary>
/// When a touch begins on this GUI texture, hides the leaderboard menu and shows mainGui and
/// thisGUI.
/// </summary>
[System.Serializable]
public class BackLead : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Leadmenu;
	public UnityEngine.GameObject mainGui;
	public UnityEngine.GameObject thisGUI;
	public BackLead()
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
				// If several touches hit the texture in one frame, they only reapply the same
				// fixed values.
				this.Leadmenu.active = false;
				this.mainGui.active = true;
				this.thisGUI.active = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
