/*
 * Start shows this object or dist from GG_Bought, Update shows other in place of this object while
 * GrenadeManager is 2, and a tap on the guiTexture, allowed only when GG_Bought is 2, stores 2 in
 * GrenadeManager, shows ws and loads the Equip scene.
 */
using System;
[System.Serializable]
public class EquipG2 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject dist;
    public UnityEngine.GameObject ws;
    public UnityEngine.GameObject other;
    public EquipG2() {
    }
    public virtual void Start() {
        // A missing GG_Bought reads as 0, so this object stays hidden and dist shows.
        if (UnityEngine.PlayerPrefs.GetInt("GG_Bought") == 2) {
            gameObject.active = true;
            other.active = false;
            dist.active = false;
        } else {
            gameObject.active = false;
            other.active = false;
            dist.active = true;
        }
    }
    public virtual void Update() {
        if (UnityEngine.PlayerPrefs.GetInt("GrenadeManager") == 2) {
            gameObject.active = false;
            other.active = true;
            dist.active = false;
        } else {
            gameObject.active = true;
            other.active = false;
            dist.active = false;
        }
        if (UnityEngine.Input.touchCount == 1) {
            UnityEngine.Touch touch = UnityEngine.Input.touches[0];
            // The tap must begin on this guiTexture and GG_Bought must still be 2 at that moment.
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("GG_Bought") == 2) {
                UnityEngine.PlayerPrefs.SetInt("GrenadeManager", 2);
                ws.active = true;
                UnityEngine.Application.LoadLevel("Equip");
            }
        }
    }
}
