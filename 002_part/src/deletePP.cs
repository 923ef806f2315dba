/*
 * Deletes every saved PlayerPrefs key and value once, when this component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class deletePP : MonoBehaviour
{
    public deletePP()
    {
    }

    public virtual void Start()
    {
        PlayerPrefs.DeleteAll();
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
