/*
 * After waiting time seconds, this fades mat1 from fully opaque to transparent over 2 seconds.
 * Start forces alpha to 1 before the wait. Fade lerps from the alpha it reads when it starts, and
 * t advances by frame time divided by the duration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Fades out a material after a delay
[Serializable]
public class FadeOutMaterial : MonoBehaviour
{
    public Material mat1;
    public float time;
	
    IEnumerator Start()
    {
        Color startColor = mat1.color;
        startColor.a = 1;
        mat1.color = startColor;

        yield return new WaitForSeconds(time);
        StartCoroutine(Fade(2, 0));
    }

    public IEnumerator Fade(float time, float targetAlpha)
    {
        float t = 0;
        float currentAlpha = mat1.color.a;
        while (t <= 1)
        {
            float newAlpha = Mathf.Lerp(currentAlpha, targetAlpha, t);
            Color mat1Color = mat1.color;
            mat1Color.a = newAlpha;
            mat1.color = mat1Color;
            t += Time.deltaTime / time;
            yield return null;
        }

        // The loop can exit with t just short of 1, so the target alpha is written exactly once
        // more here.
        Color mat1Color2 = mat1.color;
        mat1Color2.a = targetAlpha;
        mat1.color = mat1Color2;
    }
}
