/// <summary>
/// Shows obj or obj2 when other code raises the static next or next2 flag, then hides them 3.5
/// seconds later; Update clears each flag after acting on it.
/// </summary>
[System.Serializable]
public class Activeit : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool next = false;
	[System.NonSerialized]
	public static bool next2 = false;
	public UnityEngine.GameObject obj;
	public UnityEngine.GameObject obj2;
	public Activeit()
	{
	}
	public virtual void Update()
	{
		if (Activeit.next)
		{
			this.obj.active = true;
			this.Invoke("Hide", 3.5f);
			Activeit.next = false;
		}
		if (Activeit.next2)
		{
			this.obj2.active = true;
			this.Invoke("Hide", 3.5f);
			Activeit.next2 = false;
		}
	}
	/// <summary>
	/// Hides both objects, whichever flag scheduled this call.
	/// </summary>
	public virtual void Hide()
	{
		this.obj.active = false;
		this.obj2.active = false;
	}
	public virtual void Main()
	{
	}
}
