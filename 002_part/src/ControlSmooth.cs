/// <summary>
/// Each frame, compares the current position with last frame's to set Shoot.Walking or
/// Shoot.Standing, and copies damp into MSPFps_JS.RotateCoef.
/// </summary>
[System.Serializable]
public class ControlSmooth : UnityEngine.MonoBehaviour
{
	public float damp;
	public UnityEngine.Vector3 lastPos;
	public bool thisPos = false;
	public ControlSmooth()
	{
		this.damp = 1;
	}
	public virtual void Update()
	{
		// Any nonzero movement counts as walking, with no threshold.
		if ((this.lastPos - this.gameObject.transform.position).sqrMagnitude > 0f)
		{
			Shoot.Walking = true;
			Shoot.Standing = false;
			this.thisPos = true;
		}
		else
		{
			Shoot.Walking = false;
			Shoot.Standing = true;
			this.thisPos = false;
		}
		MSPFps_JS.RotateCoef = this.damp;
		// Saved after the check so the next frame compares against this position.
		this.lastPos = this.gameObject.transform.position;
	}
	public virtual void Main()
	{
	}
}
