/*
 * When a touch begins on this object's GUI texture, this posts a message that includes the stored
 * Level through FacebookUnityPlugin. It then adds 15 to the stored XP and swaps guiMenu for
 * origMenu.
 */
using System;
using UnityEngine;

// Posts to Facebook, awards XP and returns the player to the original menu.
[Serializable]
public class PostOk : MonoBehaviour
{
    public GameObject guiMenu;
    public GameObject origMenu;

    void Update()
    {
        for (int i = 0; i < Input.touchCount; i += 1) {
            Touch touch = Input.GetTouch(i);
            switch (touch.phase) {
                case TouchPhase.Began:
                    if (guiTexture.HitTest(touch.position)) {
                        FacebookUnityPlugin.PostMessage("I've just reached level " + PlayerPrefs.GetInt("Level").ToString() + " in Recineration. Try and beat my score!");
                        // XP is added straight after the post call. Two touches that begin on the
                        // texture in the same frame post twice and add 30.
                        PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + 15);
                        guiMenu.active = false;
                        origMenu.active = true;
                    }
                    break;
            }
        }
    }
}
