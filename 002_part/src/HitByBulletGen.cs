using System;
using UnityEngine;

[Serializable]
public class HitByBulletGen : MonoBehaviour
{   
    public int zombieLives = 5;

    /// <summary>
    /// Fires only if this object has a trigger collider and the entering object is tagged "bullet".
    /// With 5 lives the fifth hit brings the count to 0.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "bullet")
        {
            this.zombieLives--;
            if (this.zombieLives > 0 && GameObject.FindWithTag("zombie_contactRadius"))
            {
                AnimationToDo.state = 2; //Hit
                ZombieAI_Main.moveSpeed = 0; //stop
            }
        }
        return;
    }

    public virtual void Update()
    {
        // Runs every frame from the last life on; Destroy removes the whole object 3 seconds later.
        if (zombieLives <= 0)
        {
            ZombieAI_Main.moveSpeed = 0;
            AnimationToDo.state = 3; //Fall
            Destroy(gameObject, 3);//Destroy zombie(parent) - everyting
        }
    }
}
