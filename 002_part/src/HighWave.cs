/*
 * Shows exactly one of twenty wave objects, chosen every frame by the saved HIGH value, and
 * deactivates the other nineteen. Each of the twenty checks reads HIGH again and writes all twenty
 * flags, so whichever block matches fully defines the visible set, and since a frame reads one
 * value, at most one block matches. A HIGH outside 1 to 20, including the 0 PlayerPrefs returns
 * for a missing key, matches no block and leaves the waves as they were. Every one of the twenty
 * fields must be assigned, because any matching block touches all of them.
 */
using UnityEngine;

[System.Serializable]
public class HighWave : MonoBehaviour
{
  /// <summary>
  /// Wave1 through Wave20 map one to one onto HIGH values 1 to 20, so WaveN is the one shown when
  /// HIGH equals N.
  /// </summary>
  public GameObject Wave1;
  public GameObject Wave2;
  public GameObject Wave3;
  public GameObject Wave4;
  public GameObject Wave5;
  public GameObject Wave6;
  public GameObject Wave7;
  public GameObject Wave8;
  public GameObject Wave9;
  public GameObject Wave10;
  public GameObject Wave11;
  public GameObject Wave12;
  public GameObject Wave13;
  public GameObject Wave14;
  public GameObject Wave15;
  public GameObject Wave16;
  public GameObject Wave17;
  public GameObject Wave18;
  public GameObject Wave19;
  public GameObject Wave20;
  
  public virtual void Update()
  {
  // HIGH of 1: Wave1 is shown and Wave2 to Wave20 are hidden, even if an earlier frame had shown
  // another wave.
  if (PlayerPrefs.GetInt("HIGH")==1)
  {
  Wave1.active=true;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  // HIGH of 2: only Wave2 stays active, and Wave1, shown by the block above for a different value,
  // is switched off here.
  if (PlayerPrefs.GetInt("HIGH")==2)
  {
  Wave1.active=false;
  Wave2.active=true;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 3: Wave3 alone. The checks are separate ifs, not else-if, so this test still runs
  // after the first two fail.
  if (PlayerPrefs.GetInt("HIGH")==3)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=true;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }

  // HIGH of 4 shows Wave4; all twenty writes repeat on every frame the value holds, not only when
  // it changes.
  if (PlayerPrefs.GetInt("HIGH")==4)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=true;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 5: Wave5 on, every other wave off.
  if (PlayerPrefs.GetInt("HIGH")==5)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=true;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 6 turns Wave6 on and the other nineteen off, the same pattern every block follows.
  if (PlayerPrefs.GetInt("HIGH")==6)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=true;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 7: Wave7 visible. For example, raising HIGH from 6 to 7 moves the active wave from
  // Wave6 to Wave7 on the next frame.
  if (PlayerPrefs.GetInt("HIGH")==7)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=true;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 8 selects Wave8; the seven earlier blocks have already read HIGH and done nothing.
  if (PlayerPrefs.GetInt("HIGH")==8)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=true;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 9 leaves only Wave9 active.
  if (PlayerPrefs.GetInt("HIGH")==9)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=true;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 10: Wave10 on. Adding a wave means a new field, one more false line in every block,
  // and a new block like this one.
  if (PlayerPrefs.GetInt("HIGH")==10)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=true;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 11 shows Wave11 and hides the rest.
  if (PlayerPrefs.GetInt("HIGH")==11)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=true;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }

  // HIGH of 12: Wave12 is active, while Wave1 to Wave11 and Wave13 to Wave20 are turned off.
  if (PlayerPrefs.GetInt("HIGH")==12)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=true;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  // HIGH of 13 keeps Wave13 alone.
  if (PlayerPrefs.GetInt("HIGH")==13)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=true;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 14: Wave14 shown, all others hidden.
  if (PlayerPrefs.GetInt("HIGH")==14)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=true;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }

// HIGH of 15 activates Wave15 and deactivates the other waves.
if (PlayerPrefs.GetInt("HIGH")==15)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=true;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 16: Wave16 only.
  if (PlayerPrefs.GetInt("HIGH")==16)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=true;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 17 shows Wave17 by itself.
  if (PlayerPrefs.GetInt("HIGH")==17)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=true;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 18: Wave18 on, the remaining nineteen off.
  if (PlayerPrefs.GetInt("HIGH")==18)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=true;
  Wave19.active=false;
  Wave20.active=false;
  }
  
  // HIGH of 19 shows Wave19 alone.
  if (PlayerPrefs.GetInt("HIGH")==19)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=true;
  Wave20.active=false;
  }
  
  // HIGH of 20, the largest value handled, shows Wave20; any value above 20 falls through every
  // block and changes nothing.
  if (PlayerPrefs.GetInt("HIGH")==20)
  {
  Wave1.active=false;
  Wave2.active=false;
  Wave3.active=false;
  Wave4.active=false;
  Wave5.active=false;
  Wave6.active=false;
  Wave7.active=false;
  Wave8.active=false;
  Wave9.active=false;
  Wave10.active=false;
  Wave11.active=false;
  Wave12.active=false;
  Wave13.active=false;
  Wave14.active=false;
  Wave15.active=false;
  Wave16.active=false;
  Wave17.active=false;
  Wave18.active=false;
  Wave19.active=false;
  Wave20.active=true;
  }
  }
  
  public virtual void Main()
  {
  }
}
