using System;
using UnityEngine;

// Hides this GUI and shows the main and tap GUI elements when touched.
[Serializable]
public class OK : MonoBehaviour
{
    public GameObject thisGUI;
    public GameObject main;
    public GameObject tap;

    // On touch, shows active GUI elements
    void Update()
    {
        // Only frames with exactly one finger down are handled; a second finger cancels the tap.
        if (Input.touchCount == 1)
        {
            Touch touch = Input.touches[0];
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    // Tests against this object's own GUITexture, so touches elsewhere on screen
                    // change nothing.
                    if (guiTexture.HitTest(touch.position))
                    {
                        thisGUI.active = false;
                        main.active = true;
                        tap.active = true;
                    }
                    break;
            }
        }
    }
}
