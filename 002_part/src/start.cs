/// <summary>
/// Plays the clip AudioSource once when this object starts.
/// </summary>
[System.Serializable]
public class start : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource clip;
	public start()
	{
	}
	public virtual void Start()
	{
		this.clip.Play();
	}
	public virtual void Main()
	{
	}
}
