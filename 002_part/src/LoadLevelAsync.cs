/*
 * Loads the Menu scene in the background and shows its progress, from 0 to 1, in the static
 * progress and in this GUI text.
 */
using UnityEngine;

public class LoadLevelAsync : MonoBehaviour
{
	private AsyncOperation async;
	
	public static float progress;
	
	void Start()
	{
		async = Application.LoadLevelAsync("Menu");
	}
	
	void Update ()
	{
		progress = async.progress;
		gameObject.guiText.text = progress.ToString();
		
	}
}
