/*
 * Picks one of three objects every frame from WeaponManager and GL_Bought, and on a tap, allowed
 * only when GL_Bought is 5, stores 5 in WeaponManager, shows ws and loads the Equip scene.
 */
using System;
[System.Serializable]
public class EquipGrenadeLauncher : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject dist;
    public UnityEngine.GameObject ws;
    public UnityEngine.GameObject other;
    public EquipGrenadeLauncher() {
    }
    public virtual void Update() {
        // Order matters: WeaponManager 5 wins even if GL_Bought is not 5, and only when neither
        // key holds 5 does dist show, for example when both are unset and read 0.
        if (UnityEngine.PlayerPrefs.GetInt("WeaponManager") == 5) {
            gameObject.active = false;
            other.active = true;
            dist.active = false;
        } else if (UnityEngine.PlayerPrefs.GetInt("GL_Bought") == 5) {
            gameObject.active = true;
            other.active = false;
            dist.active = false;
        } else {
            gameObject.active = false;
            other.active = false;
            dist.active = true;
        }
        if (UnityEngine.Input.touchCount == 1) {
            UnityEngine.Touch touch = UnityEngine.Input.touches[0];
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("GL_Bought") == 5) {
                UnityEngine.PlayerPrefs.SetInt("WeaponManager", 5);
                ws.active = true;
                UnityEngine.Application.LoadLevel("Equip");
            }
        }
    }
}
