/*
 * Moves this object through three waypoints found by name in the scene, turning toward the current
 * one and moving forward each frame. While the waypoint index equals 2 it stops moving, sets flags
 * on other scripts and plays an idle animation on c1. The index advances either on arrival or on
 * entering a trigger tagged "WayPoint".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DROP_PASENGER : MonoBehaviour
{
 
    int currentWayPoint= 0;
    /// <summary>
    /// Static, so shared by every instance; Start resets it to false.
    /// </summary>
    public static bool enemy_driver = false;
    public static bool dor_open = false;
    public Transform player_target;
    public GameObject c1;
    public Transform []wayPoint = new Transform[3];
    
    private float rotationSpeed = 6;
    public float accelerate = 1.8f;
    public float speed_car = 3;
   
    void Start()
    {
        enemy_driver = false;
        wayPoint[0] = GameObject.Find("wavepoint1").transform;
        wayPoint[1] = GameObject.Find("wavepoint2").transform;
        wayPoint[2] = GameObject.Find("wavepoint3").transform;

    }

    void Update()
    {
        if (currentWayPoint == 2) {
            station_script.dor_closed = true;
            game_manger.gamesucced = true;
            Drop_station.drop_way = false;

            c1.GetComponent<Animation>().Play("Idle_Combat_Base");

        }
        else {
            walk();
        }

    }

    void walk()
    {
        //rotating towards the waypoint
        Quaternion lookat = Quaternion.LookRotation(
           wayPoint[currentWayPoint].position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, lookat, 
            Time.deltaTime * rotationSpeed);

        // The arrival threshold is one frame of travel at speed_car, for example 3 × 1/60 = 0.05
        // units at 60 fps.
        if (Vector3.Distance(wayPoint[currentWayPoint].position, transform.position)
            < Time.deltaTime * speed_car)
        {
            transform.LookAt(transform);
            currentWayPoint++;
        }
        //move car towards the wayPoint        
        Vector3 dirVector = wayPoint[currentWayPoint].position - transform.position;
        //normalizing the vector and giving the maximum value possible of 1
        float dotv = Vector3.Dot(dirVector.normalized, transform.forward);

        // dotv lies between -1 and 1, so with accelerate 1.8 the speed is 0.8 to 2.8 units per
        // second, highest when facing the waypoint.
        float totalSpeed = accelerate + dotv;
        transform.Translate(0, 0, Time.deltaTime * totalSpeed);

    }
    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "WayPoint")
        {
            currentWayPoint++;
        }
    }
   
    IEnumerator waited()
    {
        yield return new WaitForSeconds(0.5f);
        transform.LookAt(player_target);

    }
 

}
