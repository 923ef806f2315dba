using System;
using System.Linq;
using UnityEngine;

// Sets the playback speed of the character's animations.
[Serializable]
public class WalkSync : MonoBehaviour
{
    public float anim2modifier;
    public float anim2speed;
    public float anim1modifier;
    public float anim1speed;
    public float anim3modifier;
    public float anim3speed;
    public string anim1;
    public string anim2;
    public string anim3;

    /// <summary>
    /// With these defaults every product is 1, normal speed, until changed in the Inspector.
    /// </summary>
    public WalkSync()
    {
        anim2modifier = 1f;
        anim2speed = 1;
        anim1modifier = 1f;
        anim1speed = 1;
        anim3modifier = 1;
        anim3speed = 1;
    }

    void Update()
    {
        // Sets each animation's speed from its speed and modifier.
        animation[anim1].speed = anim1speed * anim1modifier;
        // Effective speed is the product: speed 1.5 with modifier 2 plays at 3x. Each name must
        // exist on the Animation component.
        animation[anim2].speed = anim2speed * anim2modifier;
        animation[anim3].speed = anim3speed * anim3modifier;
    }
}
