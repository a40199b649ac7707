/*
 * Moves the object through four waypoints in a fixed order and then loops back to the first. Each
 * frame it steps toward the current waypoint and turns to face a matching look point. Once it is
 * within one unit of that waypoint, the next stage begins. The stage is held in boolean flags
 * rather than an index.
 */
using UnityEngine;

public class MoveAround : MonoBehaviour
{
	public Transform target_one;
	public Transform target_two;
	public Transform target_three;
	public Transform target_four;
	public Transform t1;
	public Transform t2;
	public Transform t3;
	public Transform t4;
	/// <summary>
	/// Units per second; it is scaled by frame time when the position changes.
	/// </summary>
	public float speed;

	/// <summary>
	/// These flags count the waypoints reached in order: none set means the first waypoint, target
	/// alone means the second, and so on.
	/// </summary>
	private bool target;
	private bool target2;
	private bool target3;
	private bool target4;

	private float distance;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!target && !target2 && !target3 && !target4)
		{
			distance = Vector3.Distance(transform.position, target_one.position);
			// Stops one unit short, so the object never lands exactly on a waypoint.
			if (distance > 1f) {
				// With a speed of 2 and a deltaTime of 0.02, each frame moves 0.04 units.
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_one.position, step);
				// It faces t1, a separate transform from target_one, so the heading can differ
				// from the direction of travel.
				transform.LookAt (t1);
			} else
				target = true;
		}
		else if (target && !target2 && !target3 && !target4) {
			distance = Vector3.Distance(transform.position, target_two.position);
			if (distance > 1f){
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_two.position, step);
				transform.LookAt (t2);
			}
			else{
				target = true;
				target2 = true;
			}
		}
		else if(target && target2 && !target3 && !target4){
			distance = Vector3.Distance(transform.position, target_three.position);
			if (distance > 1f) {
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_three.position, step);
				transform.LookAt (t3);
			} else
			{
				target = true;
				target2 = true;
				target3 = true;
			}
		}
		else if (target && target2 && target3 && !target4){
			distance = Vector3.Distance(transform.position, target_four.position);
			if (distance > 1f) {
				float step = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, target_four.position, step);
				transform.LookAt (t4);
			} else
			{
				// Clearing the flags matches the first branch again, so the route starts over at
				// target_one.
				target = false;
				target2 = false;
				target3 = false;
				target4 = false;
			}
		}
	}
}
