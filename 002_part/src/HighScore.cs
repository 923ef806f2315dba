/*
 * Tints the attached GUI text with Color1 once, then rewrites it every frame from the saved
 * HighScore preference, which reads 0 when unset.
 */
using UnityEngine;

[System.Serializable]
public class HighScore : MonoBehaviour
{

	
	
	
	public static int ZombiesKilled;
	
	
	public Color Color1;
	
	
	
	
void Start ()
{
gameObject.guiText.material.color = Color1;
}
	
	// Update is called once per frame
	void Update ()
	{
		
		gameObject.guiText.text = PlayerPrefs.GetInt("HighScore").ToString();
		
	
		
		
	}
}
