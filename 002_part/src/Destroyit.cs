/*
 * Destroys this object after time seconds and ignores its later collisions with objects tagged
 * Killzone.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Destroyit : MonoBehaviour {
    /// <summary>
    /// Delay in seconds passed to Destroy when Start runs.
    /// </summary>
    public float time;
    public void Start () => Destroy (gameObject, time);
    public void OnCollisionEnter (Collision collision) {
        if (collision.gameObject.tag == "Killzone") Physics.IgnoreCollision (collision.collider, collider);
    }
    public void Main () {
    }
}
