/*
 * Two independent components. The first copies the LensFlare brightness on the same object into
 * its material's _BumpAmt shader property every frame. The second shows a frame rate in a GUIText,
 * averaged over updateInterval seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class distortcontrol : MonoBehaviour
{
    public float strength;

    public distortcontrol()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        renderer.material.SetFloat("_BumpAmt", ((LensFlare) GetComponent(typeof(LensFlare))).brightness);
    }

    public virtual void Main()
    {
    }
}

[Serializable]
public class fpsStat : MonoBehaviour
{
    public float updateInterval;

    private float accum;
    private int frames;
    private float timeleft;

    public fpsStat()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!guiText)
        {
            UnityEngine.MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
            enabled = false;
        }
        else
            timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate, scaled by timeScale, to a sum that is averaged and reset when
        // the interval runs out.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (!(timeleft > 0))
        {
            // For example, 30 frames of 1/60 s at timeScale 1 use up the 0.5 s interval, so the
            // text shows 1800 / 30 = 60.00.
            guiText.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }

    public virtual void Main()
    {}
}
