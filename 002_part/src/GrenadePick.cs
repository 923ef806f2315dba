using UnityEngine;

[System.Serializable]
public class GrenadePick : MonoBehaviour
{
  public static bool gren;
  public AudioSource cha;
  
  public virtual void Update()
  {
  bool red=true;
  // The static flag is set elsewhere. The first instance that sees it plays the sound and clears
  // it, so the sound plays once per pickup.
  if(gren==red)
  {
  cha.Play();
  gren=false;
  }
  }

  public virtual void Main()
  {
  }
}
