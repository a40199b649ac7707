// A stand-in for the bus's car controller, not the controller itself: speed in km/h comes each
// frame from the Rigidbody's velocity. Driving input is not rebuilt.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;

	void Update()
	{
		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
	}
}
