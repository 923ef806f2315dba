/// <summary>
/// At start, if the saved WAVE is 3 or more, writes 4 to WAVE (so 3 and 7 both become 4) and shows
/// the enabled version; otherwise shows the disabled one.
/// </summary>
[System.Serializable]
public class WaveManagerLevel : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject dis;
	public UnityEngine.GameObject ena;
	public WaveManagerLevel()
	{
	}
	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.GetInt("WAVE") >= 3)
		{
			UnityEngine.PlayerPrefs.SetInt("WAVE", 4);
			this.dis.active = false;
			this.ena.active = true;
		}
		else
		{
			this.dis.active = true;
			this.ena.active = false;
		}
	}
	public virtual void Main()
	{
	}
}
