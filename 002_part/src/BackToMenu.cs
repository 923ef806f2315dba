/// <summary>
/// On touch, leaves a focused view: plays the anim clip on main, re-enables SmoothFollow2D and the
/// drag object, and hides myGUI. After time seconds it reopens touch input in the focus scripts and
/// shows mGUI.
/// </summary>
[System.Serializable]
public class BackToMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject main;
	public UnityEngine.GameObject drag;
	public UnityEngine.GameObject mGUI;
	public string anim;
	public float time;
	public UnityEngine.GameObject myGUI;
	public BackToMenu()
	{
		// The default delay before Activate runs is half a second.
		this.time = 0.5f;
	}
	public virtual void Update()
	{
		int touches = UnityEngine.Input.touchCount;
		for (int i = 0; i < touches; i++)
		{
			UnityEngine.Touch hit = UnityEngine.Input.GetTouch(i);
			if (hit.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(hit.position))
			{
				this.main.animation.Play(this.anim);
				((SmoothFollow2D)this.main.GetComponent(typeof(SmoothFollow2D))).enabled = true;
				this.drag.active = true;
				this.myGUI.active = false;
				this.Invoke("Activate", this.time);
			}
		}
	}
	/// <summary>
	/// Sets back to true the static touch gates that BillBoardFocus and the other focus scripts
	/// clear when they take focus.
	/// </summary>
	public virtual void Activate()
	{
		TableFocus.touchActive = true;
		Settings.touchActive3 = true;
		BillBoardFocus.touchActive2 = true;
		this.mGUI.active = true;
	}
	public virtual void Main()
	{
	}
}
