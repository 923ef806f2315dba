using UnityEngine;

[System.Serializable]
public class SoundMan : MonoBehaviour
{

	
	
	public static bool SoundOn;
	
	
	public GameObject soundOnButton;
	
	
	public GameObject soundOffButton;
	
	

	void Start()
	{
		// The flag starts from the saved choice, so a mute survives a restart.
		SoundOn = PlayerPrefs.GetInt("Sound") == 1;
	}

	// Update is called once per frame
	void Update()
	{
		// Sound 0 unpauses audio and 1 pauses it; SoundOn then writes the key for the next frame,
		// so the shown state lags one frame.
	    if (PlayerPrefs.GetInt("Sound") == 0)
	    {
		
		 AudioListener.pause = false;
		    soundOnButton.active = true;
	        soundOffButton.active = false;
	    }

	    if (PlayerPrefs.GetInt("Sound") == 1)
		{
		      
		      soundOnButton.active = false;
		      soundOffButton.active = true;
		      
		      AudioListener.pause = true;
		}
		

	// One of these two always runs, so Sound is rewritten every frame from SoundOn.
	if(SoundOn)
	{
	
	PlayerPrefs.SetInt("Sound", 1);
	
	
    }
	if(SoundOn == false)
	{
	
	PlayerPrefs.SetInt("Sound", 0);
	
	
    }
	}
}
