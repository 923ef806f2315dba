/// <summary>
/// On a touch over this GUI texture, shows message and hides others; the ok script reverses this.
/// </summary>
[System.Serializable]
public class tapdisabledlevel : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject message;
	public UnityEngine.GameObject others;
	public tapdisabledlevel()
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
				this.message.active = true;
				this.others.active = false;
			}
		}
	}
	public virtual void Main()
	{
	}
}
