/*
 * Plays the FadBlack animation once when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class FadebLack : MonoBehaviour
{
  public virtual void Start()
  {
	animation.Play("FadBlack");
  }
  
  public virtual void Main()
  {
  }
}
