/*
 * Moves a zombie through the waypoint array by setting its rigidbody velocity each frame and
 * turning it to face whatever it is heading for. Getting within 1 unit of the current point plays
 * "Take 001" and advances the index, wrapping to 0 when loop is on. A player inside
 * detectplayerRadius overrides the route.
 */
using System;
using UnityEngine;

[Serializable]
public class ZombieAI_Walk : MonoBehaviour
{
    public Transform[] waypoint;
    public float speed = 20.0f;
    private int currentWaypoint;
    public bool loop = true;
    public Transform player;
    public float detectplayerRadius;
    public float speedturn;
    public GameObject zombie;

    public virtual void Update()
    {
        // With loop off, after the last point the index is out of range and Update does nothing more.
        if (currentWaypoint < waypoint.Length)
        {
            Vector3 target = waypoint[this.currentWaypoint].position;
            Vector3 moveDirection = target - transform.position;
            Vector3 moveDirectionToPlayer = player.position - transform.position;
            // On the frame a point is reached, velocity keeps the rigidbody's current value, so
            // the zombie coasts on its last heading.
            Vector3 velocity = rigidbody.velocity;
            if (moveDirection.magnitude < 1)
            {
                animation.Play("Take 001");
                this.currentWaypoint++;
                if (loop && this.currentWaypoint == waypoint.Length) this.currentWaypoint = 0;
            }
            else
            {
                if (moveDirectionToPlayer.magnitude < detectplayerRadius) //khi zombie thấy player
                {
                    velocity = Vector3.zero;
                    target = player.position;
                    velocity = (player.position - transform.position).normalized * speed;
                    // Within 5 units, the zombie stops but keeps facing the player. A
                    // detectplayerRadius of 5 or less therefore never lets it approach.
                    if (moveDirectionToPlayer.magnitude <= 5)
                    {
                        velocity = Vector3.zero;
                    }
                    else
                    {
                        velocity = moveDirectionToPlayer.normalized * speed;
                    }

                }
                else
                {
                    // With loop on, the zombie walks to the current point; with it off, it stands.
                    if (loop)
                    {                        
                        velocity = moveDirection.normalized * speed;
                    }
                    else
                    {                        
                        velocity = Vector3.zero;
                    }
                }
            }
            rigidbody.velocity = velocity;
            transform.LookAt(target);
        }
    }
}
