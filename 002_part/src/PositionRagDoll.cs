/*
 * On Start, this copies the world position and rotation of each of the eight limbs held in
 * ZombieAI's static fields onto the matching limb of this ragdoll, so the ragdoll begins in the
 * zombie's pose.
 */
using System;
using UnityEngine;

// When Zombie dies, copy the Zombie's limb positions and rotations to the ragdoll.
[Serializable]
public class PositionRagDoll : MonoBehaviour
{
    public Transform Head;
    public Transform Torso;
    public Transform ArmUL;
    public Transform ArmUR;
    public Transform LegUL;
    public Transform LegLL;
    public Transform LegUR;
    public Transform LegLR;

    void Start()
    {
        // The copy runs once, so ZombieAI's static fields must already point at the right limbs
        // when this object starts, and later changes to them are not followed. World-space values
        // are copied, so the two limb hierarchies need not share parents.
        Head.transform.position = ZombieAI.Head.transform.position;
        Head.transform.rotation = ZombieAI.Head.transform.rotation;
        Torso.transform.position = ZombieAI.Torso.transform.position;
        Torso.transform.rotation = ZombieAI.Torso.transform.rotation;
        ArmUL.transform.position = ZombieAI.ArmUL.transform.position;
        ArmUL.transform.rotation = ZombieAI.ArmUL.transform.rotation;
        ArmUR.transform.position = ZombieAI.ArmUR.transform.position;
        ArmUR.transform.rotation = ZombieAI.ArmUR.transform.rotation;
        LegUL.transform.position = ZombieAI.LegUL.transform.position;
        LegUL.transform.rotation = ZombieAI.LegUL.transform.rotation;
        LegLL.transform.position = ZombieAI.LegLL.transform.position;
        LegLL.transform.rotation = ZombieAI.LegLL.transform.rotation;
        LegUR.transform.position = ZombieAI.LegUR.transform.position;
        LegUR.transform.rotation = ZombieAI.LegUR.transform.rotation;
        LegLR.transform.position = ZombieAI.LegLR.transform.position;
        LegLR.transform.rotation = ZombieAI.LegLR.transform.rotation;
    }

}
