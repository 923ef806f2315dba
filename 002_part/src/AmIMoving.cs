using System;
using UnityEngine;

// Plays the walking or idle animation depending on whether the character moved.
[Serializable]
public class AmIMoving : MonoBehaviour
{
    public Vector3 lastPos;
    public Boolean CharMoved;

    void Start()
    {
        lastPos = transform.position;
    }

    public bool HasMoved()
    {
        // Calculate how much we've moved since last frame
        Vector3 dist = transform.position - lastPos;
        // Remember lastPos for next frame
        lastPos = transform.position;
        // Report whether the distance moved exceeds the threshold
        Debug.Log("Moving");
        // The threshold is 10 units per call. lastPos updates on each call, so movement is
        // measured since the previous call, not since the previous frame.
        return(dist.magnitude > 10);
    }
	
    void Update()
    {
        // CrossFade to the clip already playing keeps it going; only a change of CharMoved
        // switches clips.
        if (CharMoved == true)
            animation.CrossFade("Gun_Walk");
        else
            animation.CrossFade("idle_gun");
    }
}
