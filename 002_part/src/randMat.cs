/*
 * Assigns the renderer's main texture, chosen at random from randTex, when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class randMat : MonoBehaviour
{
    public Texture2D[] randTex;

    public randMat()
    {
    }

    public virtual void Start()
    {
        renderer.material.mainTexture = randTex[Random.Range(0,randTex.Length)];
    }

    public virtual void Main()
    {
    }
}
