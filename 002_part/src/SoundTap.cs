/*
 * Flips the shared SoundMan.SoundOn flag when exactly one touch begins on this GUI texture; on
 * first run it turns sound off and records that in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class SoundTap : MonoBehaviour
{
    public SoundTap()
    {
    }

    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("FirstSound") == 0)
        {
            SoundMan.SoundOn = false;
            PlayerPrefs.SetInt("FirstSound", 1);
        }

        if (Input.touchCount == 1)
        {
            Touch t = Input.touches[0];
            if (t.phase == TouchPhase.Began && guiTexture.HitTest(t.position))
            {
                SoundMan.SoundOn = !SoundMan.SoundOn;
            }
        }
    }

    public virtual void Main()
    {
    }
}
