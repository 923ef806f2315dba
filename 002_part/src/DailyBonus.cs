using System;
using UnityEngine;

[Serializable]
public class DailyBonus : MonoBehaviour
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
    // Last day 14 and today 15, or last day 31 and today the 1st, grant 20 coins.
    if (DateTime.Now.AddDays(-1).Day == lastDay)
    {
      THENOTE = true;
      PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") + 20);
    }
  }
}
