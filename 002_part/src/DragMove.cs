/*
 * Each frame this keeps the camera object's x within [minX, maxX] and its y within [minY, maxY],
 * then pans it with touches that fall on this object's GUI texture. A touch that begins on the
 * texture clears the offsets and records its start point. While that touch moves, the camera
 * shifts against the offset from the start point, scaled down by 500.
 */
using System;
using UnityEngine;

// Drags the camera by touch, kept within set bounds.
[Serializable]
public class DragMove : MonoBehaviour
{
    public GameObject cam;
    public Vector2 startPos;
    public Vector2 curPos;
    public Vector2 recPos;
    public float maxX, maxY, minX, minY;
    public bool check, enableds;
    public float smooth;

    void Start()
    {
        check = true;
        enableds = true;
    }

    void Update()
    {
        // Clamping runs before the touch loop, so a pan that pushes past a bound this frame is
        // only pulled back on the next frame.
        Vector3 camPos = cam.transform.position;
        camPos.x = Mathf.Clamp(cam.transform.position.x, minX, maxX);
        cam.transform.position = camPos;
        camPos = cam.transform.position;
        camPos.y = Mathf.Clamp(cam.transform.position.y, minY, maxY);
        cam.transform.position = camPos;
        for (int i = 0; i < Input.touchCount; i += 1) {
            Touch touch = Input.GetTouch(i);
            switch (touch.phase) {
                case TouchPhase.Began:
                    if (guiTexture.HitTest(touch.position)) {
                        recPos.x = 0;
                        recPos.y = 0;
                        curPos.x = 0;
                        curPos.y = 0;
                        startPos = touch.position;
                    }
                    break;
                    
                case TouchPhase.Moved:
                    if (guiTexture.HitTest(touch.position)) {
                        
                        curPos = touch.position;
                        // The offset is measured from where the touch began, not from the previous
                        // frame, so the step grows as the finger travels. For example, a finger
                        // 250 pixels right of its start gives recPos.x = 0.5, and the camera moves
                        // 0.5 units left on every frame the finger keeps moving.
                        recPos = (curPos - startPos) / 500;
                        Vector3 movedPos = cam.transform.position;
                        movedPos.x = cam.transform.position.x - recPos.x;
                        cam.transform.position = movedPos;
                        movedPos = cam.transform.position;
                        movedPos.y = cam.transform.position.y - recPos.y;
                        cam.transform.position = movedPos;
                    }
                    break;
            }
        }
    }
}
