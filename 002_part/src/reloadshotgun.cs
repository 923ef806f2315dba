/// <summary>
/// Plays the reload sound on a touch beginning over this GUI texture. Ammo.EMPTY is checked first,
/// so no touches are read while ammo remains.
/// </summary>
[System.Serializable]
public class reloadshotgun : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource sound;
	public reloadshotgun()
	{
	}
	public virtual void Update()
	{
		if (Ammo.EMPTY)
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
	}
	public virtual void Main()
	{
	}
}
