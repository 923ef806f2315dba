/// <summary>
/// Copies the Proxy object's rotation onto this object every frame and leaves its position
/// unchanged.
/// </summary>
[System.Serializable]
public class ArrowNavControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Proxy;
	public ArrowNavControl()
	{
	}
	public virtual void Update()
	{
		this.gameObject.transform.rotation = this.Proxy.transform.rotation;
	}
	public virtual void Main()
	{
	}
}
