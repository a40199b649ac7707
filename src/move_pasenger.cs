using UnityEngine;

/// <summary>
/// Shows two passengers and unparents them once the station sets move_mans.
/// </summary>
public class move_pasenger : MonoBehaviour {

	public GameObject character1;
	public GameObject character2;

	public bool move_way;

	// Use this for initialization
	void Start () {
	
	move_way = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (station_script.move_mans)
		{
			character1.SetActive (true);
			character2.SetActive (true);
			// Unparenting with parent = null keeps their world position, so they stay put when the
			// object they were attached to moves.
			character1.transform.parent = null;
			character2.transform.parent = null;
		}
	}
}
