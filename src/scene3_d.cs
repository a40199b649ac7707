/*
 * Walks a passenger along three scene objects named wavepoint1 to wavepoint3, turning toward the
 * current one and moving forward each frame. When the index reaches 2, the walk stops and
 * station_script.dor_closed is set on every frame after that. The index moves on by closeness or
 * by touching a WayPoint-tagged trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class scene3_d : MonoBehaviour
{

    private int currentWayPoint;
    public static bool dor_open;
    public Transform player_target;
    public Transform[] wayPoint = new Transform[3];

    private float rotationSpeed = 6f;
    public static bool enemy_driver = false;
    public float accelerate = 1.8f;
    public float speed_car = 3f;

    void Start()
    {
        enemy_driver = false;

        wayPoint[0] = GameObject.Find("wavepoint1").transform;
        wayPoint[1] = GameObject.Find("wavepoint2").transform;
        wayPoint[2] = GameObject.Find("wavepoint3").transform;
    }


    void Update()
    {



        if (currentWayPoint == 2)
        {
            station_script.dor_closed = true;
        }
        else
        {

            walk();
        }
    }


    private void walk()
    {
        Quaternion newRot = Quaternion.LookRotation(wayPoint[currentWayPoint].position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, newRot, Time.deltaTime * rotationSpeed);

        // The index moves on when the gap is less than one frame of speed_car travel; at 60 fps
        // with the default 3, that is 0.05 units.
        if (Vector3.Distance(wayPoint[currentWayPoint].position, transform.position) < Time.deltaTime * speed_car)
        {
            transform.LookAt(transform);
            currentWayPoint++;


        }

        Vector3 heading = wayPoint[currentWayPoint].position - transform.position;

        float dot = Vector3.Dot(heading.normalized, transform.forward);


        // dot runs from -1 to 1, so the speed ranges from 0.8 to 2.8 with the default accelerate:
        // slowest facing away and fastest head-on.
        float totalSpeed = accelerate + dot;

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
        yield return new WaitForSeconds(.5f);
        this.transform.LookAt(player_target);



    }
}
