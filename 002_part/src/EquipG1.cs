/*
 * Shows other instead of this object while GrenadeManager is 1, and a single new touch on its
 * guiTexture, with no purchase key checked, stores 1 there, shows ws and loads the Equip scene.
 */
using System;
[System.Serializable]
public class EquipG1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject ws;
    public UnityEngine.GameObject other;
    public EquipG1() {
    }
    public virtual void Update() {
        gameObject.active = false;
        other.active = true;
        if (UnityEngine.PlayerPrefs.GetInt("GrenadeManager") == 1) {
            gameObject.active = false;
            other.active = true;
        } else {
            gameObject.active = true;
            other.active = false;
        }
        // Only a lone touch counts; with two or more fingers the hit test is skipped.
        if (UnityEngine.Input.touchCount == 1) {
            UnityEngine.Touch touch = UnityEngine.Input.touches[0];
            if (touch.phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(touch.position)) {
                ws.active = true;
                UnityEngine.PlayerPrefs.SetInt("GrenadeManager", 1);
                UnityEngine.Application.LoadLevel("Equip");
            }
        }
    }
}
