/// <summary>
/// Checks for a touch beginning on this GUI texture and takes no action when one does.
/// </summary>
[System.Serializable]
public class AudioTap : UnityEngine.MonoBehaviour
{
	public AudioTap()
	{
	}
	public virtual void Update()
	{
		// Only frames with exactly one touch are considered.
		if (UnityEngine.Input.touchCount == 1)
		{
			UnityEngine.Touch finger0 = UnityEngine.Input.touches[0];
			if (finger0.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(finger0.position))
			{
			}
		}
	}
	public virtual void Main()
	{
	}
}
