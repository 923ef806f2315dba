/// <summary>
/// Plays audio2 each time another script raises the static hitblood flag, and clears the flag so
/// each raise plays once.
/// </summary>
[System.Serializable]
public class bloodplay : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static bool hitblood = false;
	public UnityEngine.AudioSource audio2;
	public bloodplay()
	{
	}
	public virtual void Update()
	{
		if (bloodplay.hitblood)
		{
			bloodplay.hitblood = false;
			this.audio2.Play();
		}
	}
	public virtual void Main()
	{
	}
}
