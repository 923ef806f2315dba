/*
 * Works as a touch slider whose x position holds the Sensitivity preference. On first run it seeds
 * 0.55. A touch that begins on its GUI texture starts dragging, and the clamped position is saved
 * each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Sense : MonoBehaviour
{
    /// <summary>
    /// Static, so the drag state is shared by every Sense instance and persists until a touch ends.
    /// </summary>
    [NonSerialized]
    public static bool follow;

    public float minX;

    public float maxX;

    public float leavePos;

    public float actPos;

    public float offset;

    public bool isit;

    public Sense()
    {
    }

    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("SenseBefore") == 0)
        {
            PlayerPrefs.SetFloat("Sensitivity", 0.55f);
            PlayerPrefs.SetInt("SenseBefore", 1);
        }

        float sensitivity = PlayerPrefs.GetFloat("Sensitivity");
        Vector3 pos = gameObject.transform.position;
        pos.x = sensitivity;
        gameObject.transform.position = pos;
    }

    public virtual void Update()
    {
        actPos = gameObject.transform.position.x;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            if (follow)
            {
            Vector3 pos = gameObject.transform.position;
            // Maps screen pixels to x, e.g. a touch at 600 gives 0.5; the loop lets the last touch
            // win, and clamping follows below.
            pos.x = t.position.x/1000 - 0.1f;
            gameObject.transform.position = pos;
            }
            if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position))
            {
                follow = true;
            }

            if (t.phase == TouchPhase.Ended)
            {
                follow = false;
            }
        }

        float clampedX = Mathf.Clamp(gameObject.transform.position.x, minX, maxX);
        Vector3 pos2 = gameObject.transform.position;
        pos2.x = clampedX;
        gameObject.transform.position = pos2;
        // Written every frame, so the stored preference always equals the clamped position.
        PlayerPrefs.SetFloat("Sensitivity", gameObject.transform.position.x);
    }

    public virtual void Main()
    {
    }
}
