/*
 * Drives one zombie through three distance-based modes each frame: patrol a fixed loop of five
 * waypoints, chase the victim, or stand and attack. Update measures the distances to all five
 * waypoints and the victim, and picks status from the victim distance. It then steers by slerping
 * the rotation toward a target and stepping along the current forward direction. The patrol keeps
 * its progress only in lastWaypoint, which carries to the next frame the waypoint being walked to,
 * so the loop runs 1, 2, 3, 4, 5 and back to 1. Each frame also rebuilds monsterStats, which OnGUI
 * draws in a fixed on-screen box.
 */
using System;
using UnityEngine;

[Serializable]
public class ZombieAI_ThirdOne : MonoBehaviour
{
    /// <summary>
    /// All five must be assigned, since Update reads each position every frame before any branch is
    /// chosen. Their numbering is the patrol order, and the step after wayPoint5 is wayPoint1.
    /// </summary>
    public Transform wayPoint1;
    public Transform wayPoint2;
    public Transform wayPoint3;
    public Transform wayPoint4;
    public Transform wayPoint5;
    /// <summary>
    /// The target of chase and attack; its distance alone chooses the mode each frame.
    /// </summary>
    public Transform victim;
    /// <summary>
    /// The step per second when chasing; patrol moves at half of it.
    /// </summary>
    public float speed;
    /// <summary>
    /// Index 1 to 5 of the waypoint being walked to, or 0 when not on patrol. Chasing, attacking
    /// and the patrol fallback all reset it to 0, so a later patrol restarts from whichever
    /// waypoint is then nearest.
    /// </summary>
    public int lastWaypoint;
    /// <summary>
    /// Multiplied by Time.deltaTime to give the Slerp fraction. For example, 6 at 60 frames per
    /// second closes about a tenth of the remaining turn each frame.
    /// </summary>
    public float rotationSpeed;
    /// <summary>
    /// In this class it is written only in the attack branch and otherwise is only shown in the
    /// stats box.
    /// </summary>
    public int damage;
    /// <summary>
    /// Both are used as exclusive upper bounds of Random.Range. At their default of 1, each roll
    /// returns 1.
    /// </summary>
    public int dice = 1;
    public int baseDamage = 1;
    /// <summary>
    /// Cached in Awake and used for every position and rotation change in Update.
    /// </summary>
    private Transform myTransform;
    private int idle;
    /// <summary>
    /// The state codes that status holds and the switch in Update tests. The distance rules
    /// never select dead.
    /// </summary>
    private const int returnToSpawn = 1;
    private const int chasePlayer = 2;
    private const int attackPlayer = 3;
    private const int dead = 4;
    /// <summary>
    /// Starts as returnToSpawn from the constructor and is reassigned from the victim distance at
    /// the top of every Update.
    /// </summary>
    private int status;
    /// <summary>
    /// Holds the values from the latest Update; OnGUI only displays it.
    /// </summary>
    private string monsterStats;
    /// <summary>
    /// Whole seconds of game time from Time.time, compared with savedTime (the second of the last
    /// damage roll). A difference between them allows exactly one new roll.
    /// </summary>
    private int seconds;
    private int savedTime;

    /// <summary>
    /// Update overwrites this starting mode on its first frame unless the victim is exactly 2 units
    /// away.
    /// </summary>
    public ZombieAI_ThirdOne()
    {
        status = returnToSpawn;
    }

    public virtual void Awake()
    {
        myTransform = transform;
    }

    /// <summary>
    /// Draws a 200 by 100 pixel box, 220 pixels from the left and 10 from the top of the screen.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.Box(new Rect(220, 10, 200, 100), monsterStats);
    }

    /// <summary>
    /// Rotation is applied before each forward step, so the zombie curves toward its target rather
    /// than moving straight at it. All steps scale with Time.deltaTime, so movement per second does
    /// not depend on frame rate.
    /// </summary>
    public virtual void Update()
    {
        Transform target = null;
        // The patrol tests below compare these distances with strict less-than. A waypoint
        // therefore counts as nearest only if it is closer than all four others.
        float distForWaypoint1 = Vector3.Distance(wayPoint1.position, myTransform.position);
        float distForWaypoint2 = Vector3.Distance(wayPoint2.position, myTransform.position);
        float distForWaypoint3 = Vector3.Distance(wayPoint3.position, myTransform.position);
        float distForWaypoint4 = Vector3.Distance(wayPoint4.position, myTransform.position);
        float distForWaypoint5 = Vector3.Distance(wayPoint5.position, myTransform.position);
        float victimDistance = Vector3.Distance(victim.position, myTransform.position);
        string goTo = null;

        // Truncated to whole seconds so that the attack branch can detect the start of each new
        // second.
        seconds = (int) Time.time;

        // For example, a distance of 25 gives returnToSpawn, 20 or 3.5 gives chasePlayer, and 1.5
        // gives attackPlayer. At exactly 2, no branch matches, and status keeps the value the
        // previous frame set.
        if (victimDistance > 20)
        {
            status = returnToSpawn;
        } else if (victimDistance == 20 || (victimDistance < 20 && victimDistance > 2))
        {
            status = chasePlayer;
        } else if (victimDistance < 2)
        {
            status = attackPlayer;
        }

        switch (status)
        {
            case returnToSpawn:
                // With lastWaypoint at 0 (first patrol frame, or just after chasing), the first
                // five tests pick the strictly nearest waypoint and head for it if it is more than
                // 4 units away. For example, distances of 6, 9, 12, 15 and 18 select wayPoint1.
                if (distForWaypoint1 < distForWaypoint2 && distForWaypoint1 < distForWaypoint3 && distForWaypoint1 < distForWaypoint4 && distForWaypoint1 < distForWaypoint5 && distForWaypoint1 > 4 && lastWaypoint == 0)
                {
                    target = wayPoint1;
                    this.lastWaypoint = 1;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint1";
                    Debug.Log("miste spiller gí til ");
                }


                else if (distForWaypoint2 < distForWaypoint3 && distForWaypoint2 < distForWaypoint4 && distForWaypoint2 < distForWaypoint5 && distForWaypoint2 < distForWaypoint1 && distForWaypoint2 > 4 && lastWaypoint == 0)
                {
                    target = wayPoint2;
                    this.lastWaypoint = 2;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint2";
                    Debug.Log("1");
                }
                else if (distForWaypoint3 < distForWaypoint4 && distForWaypoint3 < distForWaypoint5 && distForWaypoint3 < distForWaypoint1 && distForWaypoint3 < distForWaypoint2 && distForWaypoint3 > 4 && lastWaypoint == 0)
                {
                    target = wayPoint3;
                    this.lastWaypoint = 3;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint3";
                    Debug.Log("1");
                }
                else if (distForWaypoint4 < distForWaypoint5 && distForWaypoint4 < distForWaypoint1 && distForWaypoint4 < distForWaypoint2 && distForWaypoint4 < distForWaypoint3 && distForWaypoint4 > 4 && lastWaypoint == 0)
                {
                    target = wayPoint4;
                    this.lastWaypoint = 4;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint4";
                    Debug.Log("1");
                }
                else if (distForWaypoint5 < distForWaypoint1 && distForWaypoint5 < distForWaypoint2 && distForWaypoint5 < distForWaypoint3 && distForWaypoint5 < distForWaypoint4 && distForWaypoint5 > 4 && lastWaypoint == 0)
                {
                    target = wayPoint5;
                    this.lastWaypoint = 5;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint5";
                    Debug.Log("1");
                }

                else if (distForWaypoint1 < distForWaypoint2 && distForWaypoint1 < distForWaypoint3 && distForWaypoint1 < distForWaypoint4 && distForWaypoint1 < distForWaypoint5 && distForWaypoint1 <= 4 && lastWaypoint == 0)
                {
                    // With lastWaypoint still at 0 but the nearest waypoint already within 4
                    // units, these five tests skip that waypoint and head for the next one in
                    // patrol order, wrapping from wayPoint5 to wayPoint1. For example, distances
                    // of 3, 9, 12, 15 and 18 select wayPoint2.
                    target = wayPoint2;
                    this.lastWaypoint = 2;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint2";
                    Debug.Log("1");
                }

                else if (distForWaypoint2 < distForWaypoint3 && distForWaypoint2 < distForWaypoint4 && distForWaypoint2 < distForWaypoint5 && distForWaypoint2 < distForWaypoint1 && distForWaypoint2 <= 4 && lastWaypoint == 0)
                {
                    target = wayPoint3;
                    this.lastWaypoint = 3;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint3";
                    Debug.Log("1");
                }

                else if (distForWaypoint3 < distForWaypoint4 && distForWaypoint3 < distForWaypoint5 && distForWaypoint3 < distForWaypoint1 && distForWaypoint3 < distForWaypoint2 && distForWaypoint3 <= 4 && lastWaypoint == 0)
                {
                    target = wayPoint4;
                    this.lastWaypoint = 4;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint4";
                    Debug.Log("1");
                }

                else if (distForWaypoint4 < distForWaypoint5 && distForWaypoint4 < distForWaypoint1 && distForWaypoint4 < distForWaypoint2 && distForWaypoint4 < distForWaypoint3 && distForWaypoint4 <= 4 && lastWaypoint == 0)
                {
                    target = wayPoint5;
                    this.lastWaypoint = 5;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint5";
                    Debug.Log("1");
                }

                else if (distForWaypoint5 < distForWaypoint1 && distForWaypoint5 < distForWaypoint2 && distForWaypoint5 < distForWaypoint3 && distForWaypoint5 < distForWaypoint4 && distForWaypoint5 <= 4 && lastWaypoint == 0)
                {
                    target = wayPoint1;
                    this.lastWaypoint = 1;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint1";
                    Debug.Log("1");
                }

                else if (distForWaypoint1 < distForWaypoint2 && distForWaypoint1 < distForWaypoint3 && distForWaypoint1 < distForWaypoint4 && distForWaypoint1 < distForWaypoint5 && distForWaypoint1 > 4 && lastWaypoint == 1)
                {
                    // Once lastWaypoint names a waypoint, these five tests keep walking to it
                    // while it is both the nearest and more than 4 units away. The choice made on
                    // an earlier frame therefore holds from frame to frame.
                    target = wayPoint1;
                    this.lastWaypoint = 1;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint1";


                    Debug.Log("Gí til waypoint 1");
                }

                else if (distForWaypoint2 < distForWaypoint3 && distForWaypoint2 < distForWaypoint4 && distForWaypoint2 < distForWaypoint5 && distForWaypoint2 < distForWaypoint1 && distForWaypoint2 > 4 && lastWaypoint == 2)
                {
                    target = wayPoint2;
                    this.lastWaypoint = 2;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint2";
                    Debug.Log("1");
                }

                else if (distForWaypoint3 < distForWaypoint4 && distForWaypoint3 < distForWaypoint5 && distForWaypoint3 < distForWaypoint1 && distForWaypoint3 < distForWaypoint2 && distForWaypoint3 > 4 && lastWaypoint == 3)
                {
                    target = wayPoint3;
                    this.lastWaypoint = 3;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint3";
                    Debug.Log("1");
                }

                else if (distForWaypoint4 < distForWaypoint5 && distForWaypoint4 < distForWaypoint1 && distForWaypoint4 < distForWaypoint2 && distForWaypoint4 < distForWaypoint3 && distForWaypoint4 > 4 && lastWaypoint == 4)
                {
                    target = wayPoint4;
                    this.lastWaypoint = 4;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint4";
                    Debug.Log("1");
                }

                else if (distForWaypoint5 < distForWaypoint1 && distForWaypoint5 < distForWaypoint2 && distForWaypoint5 < distForWaypoint3 && distForWaypoint5 < distForWaypoint4 && distForWaypoint5 > 4 && lastWaypoint == 5)
                {
                    target = wayPoint5;
                    this.lastWaypoint = 5;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint5";
                    Debug.Log("1");
                }

                else if (distForWaypoint1 < distForWaypoint2 && distForWaypoint1 < distForWaypoint3 && distForWaypoint1 < distForWaypoint4 && distForWaypoint1 < distForWaypoint5 && distForWaypoint1 <= 4 && lastWaypoint == 1)
                {
                    // Arrival: when the waypoint being walked to is the nearest and within 4
                    // units, lastWaypoint advances to the next one in the loop, for example 1 to 2
                    // or 5 to 1.
                    target = wayPoint2;
                    this.lastWaypoint = 2;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint2";


                    Debug.Log("gí til waypoint 2");
                }

                else if (distForWaypoint2 < distForWaypoint3 && distForWaypoint2 < distForWaypoint4 && distForWaypoint2 < distForWaypoint5 && distForWaypoint2 < distForWaypoint1 && distForWaypoint2 <= 4 && lastWaypoint == 2)
                {
                    target = wayPoint3;
                    this.lastWaypoint = 3;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint3";
                    Debug.Log("1");
                }

                else if (distForWaypoint3 < distForWaypoint4 && distForWaypoint3 < distForWaypoint5 && distForWaypoint3 < distForWaypoint1 && distForWaypoint3 < distForWaypoint2 && distForWaypoint3 <= 4 && lastWaypoint == 3)
                {
                    target = wayPoint4;
                    this.lastWaypoint = 4;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint4";
                    Debug.Log("1");
                }

                else if (distForWaypoint4 < distForWaypoint5 && distForWaypoint4 < distForWaypoint1 && distForWaypoint4 < distForWaypoint2 && distForWaypoint4 < distForWaypoint3 && distForWaypoint4 <= 4 && lastWaypoint == 4)
                {
                    target = wayPoint5;
                    this.lastWaypoint = 5;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint5";
                    Debug.Log("1");
                }

                else if (distForWaypoint5 < distForWaypoint1 && distForWaypoint5 < distForWaypoint2 && distForWaypoint5 < distForWaypoint3 && distForWaypoint5 < distForWaypoint4 && distForWaypoint5 <= 4 && lastWaypoint == 5)
                {
                    target = wayPoint1;
                    this.lastWaypoint = 1;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint1";
                    Debug.Log("1");
                }

                else if (distForWaypoint1 < distForWaypoint2 && distForWaypoint1 < distForWaypoint3 && distForWaypoint1 < distForWaypoint4 && distForWaypoint1 < distForWaypoint5 && distForWaypoint2 > 4 && lastWaypoint == 2)
                {
                    // Just after advancing, the waypoint left behind is usually still the nearest.
                    // These five tests keep heading for the new one while it is more than 4 units
                    // away, until it becomes the nearest and the tests above take over. Here, with
                    // lastWaypoint at 2 and wayPoint1 nearest, the zombie continues to wayPoint2.
                    target = wayPoint2;
                    this.lastWaypoint = 2;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint2";
                    Debug.Log("Gí til waypoint 2");
                }

                else if (distForWaypoint2 < distForWaypoint3 && distForWaypoint2 < distForWaypoint4 && distForWaypoint2 < distForWaypoint5 && distForWaypoint2 < distForWaypoint1 && distForWaypoint3 > 4 && lastWaypoint == 3)
                {
                    target = wayPoint3;
                    this.lastWaypoint = 3;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint3";
                    Debug.Log("1");
                }

                else if (distForWaypoint3 < distForWaypoint4 && distForWaypoint3 < distForWaypoint5 && distForWaypoint3 < distForWaypoint1 && distForWaypoint3 < distForWaypoint2 && distForWaypoint4 > 4 && lastWaypoint == 4)
                {
                    target = wayPoint4;
                    this.lastWaypoint = 4;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint4";
                    Debug.Log("1");
                }

                else if (distForWaypoint4 < distForWaypoint5 && distForWaypoint4 < distForWaypoint1 && distForWaypoint4 < distForWaypoint2 && distForWaypoint4 < distForWaypoint3 && distForWaypoint5 > 4 && lastWaypoint == 5)
                {
                    target = wayPoint5;
                    this.lastWaypoint = 5;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint5";
                    Debug.Log("1");
                }

                else if (distForWaypoint5 < distForWaypoint1 && distForWaypoint5 < distForWaypoint2 && distForWaypoint5 < distForWaypoint3 && distForWaypoint5 < distForWaypoint4 && distForWaypoint1 > 4 && lastWaypoint == 1)
                {
                    target = wayPoint1;
                    this.lastWaypoint = 1;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 2) * Time.deltaTime;
                    goTo = "wayPoint1";
                    Debug.Log("1");
                }

                else
                {
                    // Any other case turns the zombie toward the victim at full speed and resets
                    // lastWaypoint to 0, with the victim still more than 20 units away. Examples
                    // are two waypoints at the same smallest distance, or a nearest waypoint that
                    // fits none of the tests above. The next frame then runs the lastWaypoint 0
                    // tests again.
                    target = this.victim;
                    this.lastWaypoint = 0;
                    myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                    myTransform.position += transform.forward * (this.speed / 1) * Time.deltaTime;
                    goTo = "Chase";
                }
                break;
            case chasePlayer:
                // Steers at the victim at full speed. Clearing lastWaypoint makes a later return
                // to patrol start from the nearest waypoint rather than from the old route.
                target = this.victim;
                this.lastWaypoint = 0;
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                myTransform.position += transform.forward * (this.speed / 1) * Time.deltaTime;
                goTo = "Chase";
                break;
            case attackPlayer:  
                // Turns to face the victim but takes no forward step, so the zombie holds its
                // position while attacking.
                target = this.victim;
                this.lastWaypoint = 0;
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                goTo = "Attack";
                // Status is recomputed from the distance at the start of the next Update. This
                // switch to chasePlayer therefore lasts beyond this frame only if that distance is
                // then exactly 2.
                if (victimDistance > 1)
                {
                    status = chasePlayer;
                }
                //gives players damage every new second
                if (seconds != savedTime)
                {
                    // Because savedTime starts at 0, no roll happens during second 0. At Time.time
                    // 7.3 with the defaults of 1, damage is 1 * 1 * 7 = 7. With baseDamage 3 and
                    // dice 4, the rolls lie in 1 to 2 and 1 to 3, so damage ranges from 7 to 42.
                    damage = UnityEngine.Random.Range(1, baseDamage) * UnityEngine.Random.Range(1, dice) * seconds;
                    savedTime = seconds;
                }
                break;
        }



        // Keeps only the yaw, so pitch and roll picked up by the Slerp toward a higher or lower
        // target do not build up from frame to frame.
        myTransform.eulerAngles = new Vector3(0, myTransform.eulerAngles.y, 0);
        // The Spawn Distance line reports the distance to wayPoint1 only. The Status line is the
        // goTo label of the branch taken this frame.
        monsterStats = "Spawn Distance: " + distForWaypoint1 + "\nVictim Distance: " + victimDistance + "\nStatus: " + goTo + "\nDamage: " + damage + "\nseconds: " + seconds + "\nsavedTime: " + savedTime;
    }
}
