/*
 * Moves a rigidbody through Waypoints in order, setting its velocity toward the current point and
 * advancing once within 1 unit. On passing the last point it detaches character1, faces p_player,
 * plays an idle animation and clears Drop_station.drop_way and station_script.dor_closed. With
 * doPatrol set, it then restarts from the first waypoint.
 */
using UnityEngine;

public class droping_man : MonoBehaviour {
	public Transform[] Waypoints;
	public float Speed;
	public int curwayPoint;
	public Vector3 Target;
	public Vector3 MoveDirection;
	public Vector3 Velocity;
	public Transform p_player;
	public GameObject character1;
	public bool doPatrol = true;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1F;
	}

	// Update is called once per frame
	void Update () {
		// With doPatrol true, the index is reset to 0 later in this same frame, so this block runs
		// once per lap.
		if (curwayPoint == Waypoints.Length) {
			character1.transform.parent = null;
			transform.LookAt (p_player);

			character1.GetComponent<Animation> ().Play ("Idle_Combat_Base");
			Drop_station.drop_way = false;
			station_script.dor_closed = false;
		}

		if (curwayPoint < Waypoints.Length) {
			Target = Waypoints [curwayPoint].position;
			MoveDirection = Target - transform.position;
			Velocity = GetComponent<Rigidbody> ().velocity;

			if (MoveDirection.magnitude < 1) {
				curwayPoint++;
			} else {
				Velocity = MoveDirection.normalized * Speed;
			}
			transform.LookAt (Target);
		} else {
			if (doPatrol)
				curwayPoint = 0;
			else
				Velocity = Vector3.zero;
		}

		GetComponent<Rigidbody> ().velocity = Velocity;
	}
}
