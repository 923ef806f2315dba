/// <summary>
/// On touch, hides message and reactivates others, undoing what tapdisabledlevel shows.
/// </summary>
[System.Serializable]
public class ok : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject message;
	public UnityEngine.GameObject others;
	public ok()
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
				this.message.active = false;
				this.others.active = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
