/*
 * Moves a car through five scene waypoints once the station script's move_way flag is set, turning
 * toward the current waypoint and driving forward each frame. The index advances on arrival or on
 * touching a WayPoint-tagged collider; after the fifth, Update destroys the pick_pasenger object
 * instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class movement_enemycar : MonoBehaviour {

	int currentWayPoint = 0; 

	public station_script ss; 
	public static bool dor_open=false;
	public Transform player_target;
	public GameObject s1;
	public Transform[] wayPoint = new Transform[5];
	public static bool enemy_driver = false;
	float rotationSpeed = 6f;
	public float accelerate=1.8f;
	public float speed_car=3f;
	void Start(){
		enemy_driver = false;
		// Each Find must succeed; a missing object throws here.
		wayPoint[0] = GameObject.Find("wavepoint1").transform;
		wayPoint[1] = GameObject.Find("wavepoint2").transform;
		wayPoint[2] = GameObject.Find("wavepoint3").transform;
		wayPoint[3] = GameObject.Find("wavepoint4").transform;
		wayPoint[4] = GameObject.Find("wavepoint5").transform;
	}
	void Update(){
		if (ss.move_way == true) {
			if (currentWayPoint == 5) {
				Destroy(GameObject.FindWithTag("pick_pasenger"));
			} else {
				walk ();
			}
		}
	}
	void walk(){
		Quaternion lookat = Quaternion.LookRotation (wayPoint [currentWayPoint].position - transform.position);
		transform.rotation = Quaternion.Slerp (transform.rotation, lookat, Time.deltaTime * rotationSpeed);
		// With speed_car 3 and deltaTime 0.02, the car counts as arrived within 0.06 units.
		if (Vector3.Distance (wayPoint [currentWayPoint].position , transform.position) < Time.deltaTime*speed_car) {
			transform.LookAt (transform);
			currentWayPoint++;
			// Keeps the index inside the array; the next Update sees 5 and stops driving.
			if (currentWayPoint >= wayPoint.Length)
				return;
		} 
			Vector3 heading = wayPoint [currentWayPoint].position - transform.position;
			float dirNum = Vector3.Dot (heading.normalized ,  transform.forward);
			// Dot is between -1 and 1, so with accelerate 1.8 speed runs from 0.8 facing away to
			// 2.8 facing the waypoint.
			float finalSpeed = accelerate + dirNum;
			transform.Translate (0f,0f,Time.deltaTime*finalSpeed);
		
	}
		void OnTriggerEnter(Collider collider){
		// Shares the index with walk's distance check.
		if (collider.tag == "WayPoint")
			currentWayPoint++;
	}
		IEnumerator waited(){
			yield return new WaitForSeconds (0.5f);
			transform.LookAt (player_target);
		}
}
