using UnityEngine;

/// <summary>
/// Keeps and shows the third grenade count and toggles the throw button against its disabled twin.
/// </summary>
public class grenade3 : MonoBehaviour
{
	static public int GRENADES3 = 3;
	public GameObject throwsd;
	public GameObject unact;

	public Color Color1;
	// Use this for initialization
	void Start () {
		
		// Resets the static count on every scene load; the field initializer only runs once per
		// session.
		GRENADES3 = 3;
		guiText.material.color  = Color1;
	}
	
	// Update is called once per frame
	void Update () {
	
		guiText.text = GRENADES3.ToString();
		if(GRENADES3 ==0)
		{
			
			throwsd.active = false;
			unact.active = true;
			
		}
		// Negative counts match neither branch and leave the buttons as they were.
		if(GRENADES3 >0)
		{
			throwsd.active = true;
			unact.active = false;
		}
	}
}
