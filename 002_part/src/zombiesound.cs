/// <summary>
/// Plays sound when a touch begins on this GUI texture, but only while exactly one finger is
/// touching the screen.
/// </summary>
[System.Serializable]
public class zombiesound : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource sound;
	public zombiesound()
	{
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount == 1)
		{
			UnityEngine.Touch finger0 = UnityEngine.Input.touches[0];
			if (finger0.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(finger0.position))
			{
				this.sound.Play();
			}
		}
	}
	public virtual void Main()
	{
	}
}
