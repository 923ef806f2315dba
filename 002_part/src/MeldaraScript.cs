using UnityEngine;

public class MeldaraScript : MonoBehaviour {

	public GameObject thegameobjectblkah;
	public int livesasdffads = 10;
	public bool whichome;
	
	// Use this for initialization
	public void Start ()
	{
	
	// whichome makes the 5-life deduction happen only on the first Update.
	whichome = true;
	// The linked object goes after 2 s, this one after 4 s.
	Destroy(thegameobjectblkah, 2);
	Destroy(gameObject, 4);
	
	
	}
	
	// Update is called once per frame
	public void Update ()
	
	{
	
	if(whichome)
	{
	livesasdffads -= 5;
	
	whichome = false;
	}
	

	}
}
