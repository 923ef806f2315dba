/// <summary>
/// Scales immediate-mode GUI drawing each frame, mapping a reference layout of screenWidth by
/// screenHeight onto the actual screen size.
/// </summary>
[System.Serializable]
public class AutoRescaleGUI : UnityEngine.MonoBehaviour
{
	public int screenWidth;
	public int screenHeight;
	public AutoRescaleGUI()
	{
	}
	public virtual void Update()
	{
		AutoRescaleGUI.AutoResize(this.screenWidth, this.screenHeight);
	}
	/// <summary>
	/// Sets GUI.matrix to a scale only. For example, a 480 by 320 reference on a 960 by 640 screen
	/// gives a factor of 2 on both axes, and a zero reference size gives an infinite factor.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight)
	{
		UnityEngine.Vector2 scale = new UnityEngine.Vector2((float)UnityEngine.Screen.width / UnityScript.Lang.UnityBuiltins.parseFloat(screenWidth), (float)UnityEngine.Screen.height / UnityScript.Lang.UnityBuiltins.parseFloat(screenHeight));
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(scale.x, scale.y, 1f));
	}
	public virtual void Main()
	{
	}
}
