using System;
using UnityEngine;

[Serializable]
public class ac : MonoBehaviour
{
  public int lastDay = DateTime.Now.Day;

  public bool THENOTE;

  public GameObject show;

  public virtual void Update()
  {
    if (THENOTE)
      show.active = true;
    lastDay = DateTime.Now.Day;
    PlayerPrefs.SetInt("LastDay", lastDay);
  }

  public virtual void Start()
  {
    lastDay = PlayerPrefs.GetInt("LastDay", lastDay);
    // Day-of-month difference: last day 14, today 15 gives 1, granting 20 coins.
    if (DateTime.Now.Day - lastDay == 1)
    {
      THENOTE = true;
      PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") + 20);
    }
  }
}
