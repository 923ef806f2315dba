using System;
using UnityEngine;

// When the player enters the fuel can's trigger, flag the fuel for Fix and remove the can.
[Serializable]
public class PickupFuel : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player") {
            // Fix switches on the next generator and clears the flag on its next Update.
            Fix.FUEL = true;
            Destroy(gameObject);
        }
    }
}
