using System;
using UnityEngine;

// When the player enters the diamond's trigger, increment Diamonds and flag the coin sound.
[Serializable]
public class PickupDiamond : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player") {
            // The count is saved at once; a missing key reads 0, so the first pickup stores 1.
            PlayerPrefs.SetInt("Diamonds", (PlayerPrefs.GetInt("Diamonds") + 1));
            coinching.ching = true;
            Destroy(gameObject);
        }
    }
}
