using System;
using UnityEngine;

// Throw object in forward direction when loaded. A random value is picked every frame.
[Serializable]
public class Throw : MonoBehaviour
{
    public int speed;
    public int rand;

    void Update()
    {
        rand = UnityEngine.Random.Range(1, 5);
    }

    void Start()
    {
        // A single push along the object's facing at spawn, force 5000 in the default force mode.
        gameObject.rigidbody.AddForce(transform.forward * 5000);
    }
}
