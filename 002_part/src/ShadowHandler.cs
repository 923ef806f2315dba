/*
 * Every frame this copies pos's world x and z onto this object and keeps its own y, so it follows
 * pos across the ground at a fixed height.
 */
using System;
using UnityEngine;

// Keeps Shadow plane in same position as invisible physics plane
[Serializable]
public class ShadowHandler : MonoBehaviour
{
    public GameObject pos;

    void Update()
    {
        float val = pos.transform.position.x;
        Vector3 shadowPos = gameObject.transform.position;
        shadowPos.x = val;
        gameObject.transform.position = shadowPos;
        val = pos.transform.position.z;
        shadowPos = gameObject.transform.position;
        shadowPos.z = val;
        gameObject.transform.position = shadowPos;
    }
}
