/*
 * Plays the shovel run animation at start, then plays the shovel attack animation once each time
 * jack is set to true, clearing the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class testShov : MonoBehaviour
{
    public bool jack;

    public testShov()
    {
    }

    public virtual void Start()
    {
        animation.Play("Weapon_Shovel_Run");
    }

    public virtual void Update()
    {
        if (!jack)
            return;
        animation.Play("Weapon_Shovel_Attack1");
        jack = false;
    }

    public virtual void Main()
    {
    }
}
