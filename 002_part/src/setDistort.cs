/*
 * Places and sizes a distortion sheet over a target on screen, and plays a one-shot ripple on a
 * second sheet when triggered. Each frame, Update scales distortSheet2 from the distance between
 * the target and this object divided by distDiv. It then moves distortSheet2 in local x and y from
 * the target's screen position. Setting begin to true fires Distort once: it shows distortSheet,
 * plays its ripple animation, and lessofthat hides it again 1.3 seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class setDistort : MonoBehaviour
{
    public GameObject target;
    /// <summary>
    /// A one-shot trigger. Update calls Distort on the first frame this is true and then clears it,
    /// so it must be set again to replay the ripple.
    /// </summary>
    public bool begin;
    public Vector3 screenPos;
    public Vector3 worldPos;
    public Transform distortSheet;
    public Transform distortSheet2;
    public float offset1;
    public float offset2;
    public float posput1;
    public float posput2;
    public float distDiv;
    public float distSet;
    public float test;

    public setDistort()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (begin)
        {
            Distort();
            begin = false;
        }
        // With distDiv 100, a distance of 12 gives a ratio of 0.12, which falls in the 0.013 tier
        // below.
        float distance = Vector3.Distance(target.transform.position,
            gameObject.transform.position);
        // test only exposes the ratio for inspection; the tier checks below compute it again.
        test = distance / distDiv;
        // A ratio under 0.5 picks one tier, from 0.035 under 0.07 down to 0.002 under 0.5, and 0.5
        // or more keeps 0.035. Only x and z change; y is kept.
        if (distance / distDiv >= 0.07f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.035f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.035f;
            distortSheet2.localScale = localScale2;
        }
        if (distance / (double) distDiv < 0.07f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.035f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.035f;
            distortSheet2.localScale = localScale2;
        }
        else if (distance / (double) distDiv < 0.1f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.0189971f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.0189971f;
            distortSheet2.localScale = localScale2;
        }
        else if (distance / (double) distDiv < 0.2f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.013f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.013f;
            distortSheet2.localScale = localScale2;
        }
        else if (distance / (double) distDiv < 0.3f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.007f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.007f;
            distortSheet2.localScale = localScale2;
        }
        else if (distance / (double) distDiv < 0.4f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.0035f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.0035f;
            distortSheet2.localScale = localScale2;
        }
        else if (distance / (double) distDiv < 0.5f)
        {
            Vector3 localScale1 = distortSheet2.localScale;
            localScale1.x = 0.002f;
            distortSheet2.localScale = localScale1;
            Vector3 localScale2 = distortSheet2.localScale;
            localScale2.z = 0.002f;
            distortSheet2.localScale = localScale2;
        }
        // screenPos still holds last frame's value here, because it is refreshed only at the end
        // of Update. For example, x 640 with offset1 100 and posput1 -3 gives local x 3.4.
        var sheetX = screenPos.x / (double) offset1 + posput1;
        Vector3 localPosition1 = distortSheet2.localPosition;
        localPosition1.x = (float) sheetX;
        distortSheet2.localPosition = localPosition1;
        var sheetY = screenPos.y / (double) offset2 + posput2;
        Vector3 localPosition2 = distortSheet2.localPosition;
        localPosition2.y = (float) sheetY;
        distortSheet2.localPosition = localPosition2;
        // worldPos also comes from the old screenPos, with that vector's z used as the distance in
        // front of the main camera.
        worldPos = Camera.main.ScreenToWorldPoint(screenPos);
        screenPos = Camera.main.WorldToScreenPoint(target.transform.position);
    }

    public virtual void lessofthat()
    {
        distortSheet.active = false;
    }

    public virtual void Distort()
    {
        // Invoke finds lessofthat by its name string, so renaming that method leaves the sheet
        // showing. Each call queues its own hide.
        Invoke("lessofthat", 1.3f);
        distortSheet.active = true;
        distortSheet.animation.Play("explosionRipple");
    }

    public virtual void Main()
    {}
}
