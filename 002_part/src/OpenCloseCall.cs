/*
 * Polls EnterBoxExit's static flags each frame and clears each one before acting, so one trigger
 * event plays Open or Close and swaps the choice menu with the constant GUI once.
 */
using UnityEngine;

[System.Serializable]
public class OpenCloseCall : MonoBehaviour
{

	public GameObject ChoiceMenu;
	
	
	
	public GameObject ConstantGUI;
	
	// Update is called once per frame
	void Update ()
	{
		
		 
		if (EnterBoxExit.OpenAndExecute)
		{
		EnterBoxExit.OpenAndExecute = false;
		animation.Play("Open");
		
		
		ChoiceMenu.active = true;
		ConstantGUI.active = false;
		
		}
		
		// If both flags are set in the same frame, open runs first and close last, so the menu
		// ends hidden.
		if (EnterBoxExit.CloseAndExecute)
		{
		EnterBoxExit.CloseAndExecute = false;
		animation.Play("Close");
		
		
		
		
		ChoiceMenu.active = false;
		ConstantGUI.active = true;
		
		
		}
		
		
		
	}
}
