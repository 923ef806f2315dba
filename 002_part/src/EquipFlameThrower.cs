/*
 * Switches one equip button among three objects from PlayerPrefs: Start shows this object or dist
 * by FT_Bought, Update shows this object or other by WeaponManager, and a tap, allowed only when
 * FT_Bought is 2, writes 3 to WeaponManager, shows ws and reloads the Equip scene.
 */
using System;
[System.Serializable]
public class EquipFlameThrower : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject dist;
    public UnityEngine.GameObject ws;
    public UnityEngine.GameObject other;
    public EquipFlameThrower() {
    }
    public virtual void Start() {
        // GetInt returns 0 for a missing key, so anything but a stored 2 hides this object and
        // shows dist.
        if (UnityEngine.PlayerPrefs.GetInt("FT_Bought") == 2) {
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
        if (UnityEngine.PlayerPrefs.GetInt("WeaponManager") == 3) {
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
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("FT_Bought") == 2) {
                UnityEngine.PlayerPrefs.SetInt("WeaponManager", 3);
                ws.active = true;
                UnityEngine.Application.LoadLevel("Equip");
            }
        }
    }
}
