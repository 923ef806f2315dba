/// <summary>
/// Plays the assigned AudioSource whenever a touch begins on this GUI texture; if several touches
/// do so in one frame, each one restarts it.
/// </summary>
[System.Serializable]
public class Play_Tapped : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource sound;
	public Play_Tapped()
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
				this.sound.Play();
			}
		}
	}
	public virtual void Main()
	{
	}
}
