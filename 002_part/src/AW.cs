/// <summary>
/// Sets the public flag jim when any touch begins inside this object's GUI texture; nothing in this
/// class clears it again.
/// </summary>
[System.Serializable]
public class AW : UnityEngine.MonoBehaviour
{
	public bool jim;
	public AW()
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
				this.jim = true;
			}
		}
	}
	public virtual void Main()
	{
	}
}
