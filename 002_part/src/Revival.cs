/*
 * When the Player enters its trigger, it adds one saved health pack, raises the PickHealth and
 * Activateme flags, plays sound and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Revival : MonoBehaviour
{
	
  public AudioSource sound;
  public virtual void OnTriggerEnter(Collider other)
  {
	if (other.gameObject.tag == "Player") 
    {
    // A missing HealthPacks key reads as 0, so the first pickup stores 1.
    PlayerPrefs.SetInt("HealthPacks", PlayerPrefs.GetInt("HealthPacks")+1);
    PickHealth.med=true;
    Activateme.rev = true;
    sound.Play();
    Destroy(gameObject); 
    } 
  }
  public virtual void Main()
  {
  }
}
