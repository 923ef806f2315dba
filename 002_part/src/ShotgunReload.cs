/*
 * Starts a reload when a new touch lands on this object's GUI texture while Ammo is empty, then
 * after 1.5 seconds refills Ammo to 5 shots.
 */
using UnityEngine;

[System.Serializable]
public class ShotgunReload : MonoBehaviour
{
  [System.NonSerialized]
  public static bool isreloading;

  public virtual void Start() => Shoot_Adv.multiTouchEnabled = true;

  public virtual void Update()
  {
    for (int touchIndex = 0; touchIndex < Input.touchCount; touchIndex++)
    {
      Touch touch = Input.GetTouch(touchIndex);
      if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position) && Ammo.EMPTY)
      {
        isreloading = true;
        // Each qualifying touch schedules another call, so several may be pending at once.
        Invoke("Reload", 1.5f);
      }
    }
  }

  public virtual void Reload()
  {
    Ammo.AMMO = 5;
    Ammo.EMPTY = false;
    // Drops any remaining scheduled Reload calls so only the first one runs.
    CancelInvoke("Reload");
  }
}
