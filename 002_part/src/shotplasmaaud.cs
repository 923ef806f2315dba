/// <summary>
/// Start, Update and Main are all empty, so it does nothing.
/// </summary>
[System.Serializable]
public class shotplasmaaud : UnityEngine.MonoBehaviour
{
	public shotplasmaaud()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
