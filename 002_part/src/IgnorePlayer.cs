using System;
using UnityEngine;

// Ignores physics collisions with objects tagged Player.
[Serializable]
public class IgnorePlayer : MonoBehaviour
{
    void Start()
    {
        ignoreCollision("Player");
    }

    //This function is for ignoring collision of all gameObjects attached with the passed tag name.
    public void ignoreCollision(String tag)
    {
        GameObject[] allObjects = GameObject.FindGameObjectsWithTag(tag);
        foreach (GameObject go in allObjects) {
            // Skips objects without a collider and this object itself. Only objects tagged when
            // Start runs are covered.
            if (go.GetComponent("Collider") && (go != gameObject)) {
                Physics.IgnoreCollision(collider, go.collider);
            }
        }
    }
}
