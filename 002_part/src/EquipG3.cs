/*
 * Start picks this object or dist from CP_Bought, which must equal 3; Update then shows other in
 * place of this object while GrenadeManager is 3, and a tap on the guiTexture, allowed only when
 * CP_Bought is 3, stores 3 in GrenadeManager, shows ws and loads the Equip scene.
 */
using System;
[System.Serializable]
public class EquipG3 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject dist;
    public UnityEngine.GameObject ws;
    public UnityEngine.GameObject other;
    public EquipG3() {
    }
    public virtual void Start() {
        // A missing CP_Bought reads as 0, and a stored 2 also fails this test, so both show dist.
        if (UnityEngine.PlayerPrefs.GetInt("CP_Bought") == 3) {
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
        if (UnityEngine.PlayerPrefs.GetInt("GrenadeManager") == 3) {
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
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position) && UnityEngine.PlayerPrefs.GetInt("CP_Bought") == 3) {
                UnityEngine.PlayerPrefs.SetInt("GrenadeManager", 3);
                ws.active = true;
                UnityEngine.Application.LoadLevel("Equip");
            }
        }
    }
}
