/// <summary>
/// Plays the reload sound when a touch begins on this GUI texture while FireAmmo.EMPTY is true.
/// </summary>
[System.Serializable]
public class reloadgt : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource sound;
	public reloadgt()
	{
	}
	public virtual void Update()
	{
		int touches = UnityEngine.Input.touchCount;
		for (int i = 0; i < touches; i++)
		{
			UnityEngine.Touch hit = UnityEngine.Input.GetTouch(i);
			if (hit.phase == UnityEngine.TouchPhase.Began && this.guiTexture.HitTest(hit.position) && FireAmmo.EMPTY)
			{
				this.sound.Play();
			}
		}
	}
	public virtual void Main()
	{
	}
}
