using UnityEngine;

/// <summary>
/// Holds references to a station, a drop point and two more objects for the level setup.
/// </summary>
public class local_enabling : MonoBehaviour {


public station_script sc;
public GameObject drop_1;
public GameObject p2_1;
public GameObject p2_d;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Entering the trigger does nothing yet. The level 1 branch is empty.
		if (PlayerPrefs.GetInt("scene") == 1)
		{
		}
		
	}
}
