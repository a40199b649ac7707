using UnityEngine;

/// <summary>
/// A pickup trigger: the bus entering it shows the next stop and removes this one.
/// </summary>
public class pick_pas : MonoBehaviour {

	public GameObject next_stop;

	// Use this for initialization
	void Start () {
	
		next_stop.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider col)
	{
		print (col.gameObject.name);
		// Only an object tagged "Player" counts. Other colliders are only printed.
		if (col.gameObject.tag == "Player")
		{
			print ("hi");
			next_stop.SetActive (true);
			// Destroying this object makes the trigger fire only once. next_stop stays active.
			Destroy (gameObject);
		}

	}
}
