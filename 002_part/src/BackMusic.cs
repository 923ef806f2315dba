/// <summary>
/// Plays the sound clip through this object's AudioSource as soon as the object starts, then again
/// every timeInterval seconds.
/// </summary>
[System.Serializable]
public class BackMusic : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip sound;
	public float timeInterval;
	public BackMusic()
	{
	}
	public virtual void Start()
	{
		this.InvokeRepeating("Foreground", 0, this.timeInterval);
	}
	public virtual void Foreground()
	{
		this.audio.PlayOneShot(this.sound);
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
