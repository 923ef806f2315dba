/*
 * Tints this GUI text with Color1 at start, then shows Health.LIVES each frame.
 */
using UnityEngine;

public class Health_HUD : MonoBehaviour {

	public Color Color1;
	
	public int alpha;
	
	void Start () 
	{
		Color c = gameObject.guiText.material.color;
		c.r = Color1.r;
		c.g = Color1.g;
		c.b = Color1.b;
		c.a = Color1.a;
		gameObject.guiText.material.color = c;
	}
	
	void Update () 
	{
		gameObject.guiText.text = Health.LIVES.ToString();
	}
}
