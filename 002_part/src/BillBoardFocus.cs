/// <summary>
/// When the billboard's GUI texture is touched, plays BBFocus on the camera, stops SmoothFollow2D
/// and dragging, and hides the main GUI; half a second later it shows BBGUI.
/// </summary>
[System.Serializable]
public class BillBoardFocus : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject cam;
	public UnityEngine.GameObject BBGUI;
	public UnityEngine.GameObject main;
	public UnityEngine.GameObject drag;
	public UnityEngine.GameObject mGUI;
	/// <summary>
	/// Shared gate, set to true in Start and by BackToMenu.Activate. Cleared on a hit, so further
	/// touches are ignored until it is set again.
	/// </summary>
	[System.NonSerialized]
	public static bool touchActive2 = false;
	public BillBoardFocus()
	{
	}
	public virtual void Start()
	{
		BillBoardFocus.touchActive2 = true;
	}
	public virtual void Update()
	{
		int touches = UnityEngine.Input.touchCount;
		for (int i = 0; i < touches; i++)
		{
			UnityEngine.Touch hit = UnityEngine.Input.GetTouch(i);
			if (BillBoardFocus.touchActive2 && hit.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(hit.position))
			{
				this.cam.animation.Play("BBFocus");
				((SmoothFollow2D)this.main.GetComponent(typeof(SmoothFollow2D))).enabled = false;
				this.drag.active = false;
				BillBoardFocus.touchActive2 = false;
				this.mGUI.active = false;
				// Also closes the Settings touch gate while the billboard is focused.
				Settings.touchActive3 = false;
				this.Invoke("DisplayTableGUI", 0.5f);
			}
		}
	}
	public virtual void DisplayTableGUI()
	{
		this.BBGUI.active = true;
	}
	public virtual void Main()
	{
	}
}
