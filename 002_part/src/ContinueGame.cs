/// <summary>
/// Resumes play on a tap: a touch must begin on this GUI texture and a touch must later end, which
/// sets Health.endGame and restores the time scale to 1.
/// </summary>
[System.Serializable]
public class ContinueGame : UnityEngine.MonoBehaviour
{
	public bool down = false;
	public ContinueGame()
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
				this.down = true;
			}
			// The ending touch does not have to be the same touch or be over the texture; any
			// touch ending while down is set counts.
			if (hit.phase == UnityEngine.TouchPhase.Ended && this.down)
			{
				Health.endGame = true;
				UnityEngine.Time.timeScale = 1f;
				this.down = false;
			}
		}
	}
	public virtual void Main()
	{
	}
}
