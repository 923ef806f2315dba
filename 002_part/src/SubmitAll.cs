/*
 * Awake starts GPGSUnityPlugin play, and Start then connects. Sign-in begins only while "GPLogin"
 * is 0, and setting it to 1 stops both Start and Update from repeating it.
 */
using UnityEngine;
using System;


[System.Serializable]
public class SubmitAll : MonoBehaviour {
	public virtual void Start () {
GPGSUnityPlugin.StartConnections();
if(PlayerPrefs.GetInt("GPLogin") == 0)
{

GPGSUnityPlugin.BeginUserInitiatedSignIn();
PlayerPrefs.SetInt("GPLogin" , 1);
}
	}
	
	public virtual void Update () {
if(PlayerPrefs.GetInt("GPLogin") == 0)
{

GPGSUnityPlugin.BeginUserInitiatedSignIn();
PlayerPrefs.SetInt("GPLogin" , 1);


}		
	
	}

public virtual void Awake ()
{
GPGSUnityPlugin.EnableDebugLog(true);
GPGSUnityPlugin.StartPlay(true);
}
}
