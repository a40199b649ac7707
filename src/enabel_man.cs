using UnityEngine;

public class enabel_man : MonoBehaviour {
	public GameObject character1;
	public GameObject character2;
	public bool move_way;
	// Use this for initialization
	void Start () {
		move_way = false; 
	}

	// Update is called once per frame
	void Update () {
		// This repeats every frame while seve_e is true. Setting parent to null keeps the
		// characters' world position, so they stay put when the former parent moves.
		if (station_script.seve_e) {
			character1.SetActive (true);
			character2.SetActive (true);
			character1.transform.parent = null;
			character2.transform.parent = null;
		}
	}	
}
