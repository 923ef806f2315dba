/// <summary>
/// Plays the reload sound when a touch begins on this GUI texture, but only while Ammo2.EMPTY is
/// true.
/// </summary>
[System.Serializable]
public class Reloadpistol : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource sound;
	public Reloadpistol()
	{
	}
	public virtual void Update()
	{
		int touches = UnityEngine.Input.touchCount;
		for (int i = 0; i < touches; i++)
		{
			UnityEngine.Touch hit = UnityEngine.Input.GetTouch(i);
			// All three conditions must hold in the same frame as the touch begins.
			if (hit.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(hit.position) && Ammo2.EMPTY)
			{
				this.sound.Play();
			}
		}
	}
	public virtual void Main()
	{
	}
}
