/*
 * Every four seconds, picks a random sentence number from 1 to 4. When the static isSpeaking flag
 * is set, it plays the matching clip and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class Italk : MonoBehaviour
{
  public int Sentence;
  public AudioSource sen1;
  public AudioSource sen2;
  public AudioSource sen3;
  public AudioSource sen4;
  public static bool isSpeaking;
  public bool cool;
 
  public virtual void Start()
  {
  InvokeRepeating("Random1",0,4);
  }
  
  public virtual void Update()
  {
  if(isSpeaking)
  {
  // Because isSpeaking is static, the first instance to update in a frame clears it for all the
  // others.
  isSpeaking=false;
  
  if(Sentence==1)
  sen1.Play();
  if(Sentence==2)
  sen2.Play();
  if(Sentence==3)
  sen3.Play();     
  if(Sentence==4)
  sen4.Play();  
  }
  }
  
  public virtual void Random1()
  {
  // Integer Random.Range excludes its upper bound, so (1,5) yields 1 to 4, one value per clip.
  Sentence=Random.Range(1,5);
  }

  public virtual void Main()
  {
  }
}
