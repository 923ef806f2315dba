/*
 * For each touch that begins on this object's GUI texture, this passes WebUrl to
 * Application.OpenURL; two such touches in one frame make two calls.
 */
using System;
using UnityEngine;

// Opens the Website specified when the object is touched.
[Serializable]
public class OpenWebsite : MonoBehaviour
{
    public string WebUrl;

    void Update()
    {
        for (int i = 0; i < Input.touchCount; i += 1) {
            Touch touch = Input.GetTouch(i);
            switch (touch.phase) {
                case TouchPhase.Began:
                    if (guiTexture.HitTest(touch.position)) {
                        Application.OpenURL(WebUrl);
                    }
                    break;
            }
        }

    }
}
