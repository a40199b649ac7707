using UnityEngine;

/// <summary>
/// This component has no fields or logic, so attaching it changes no behaviour.
/// </summary>
public class enabel_device : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}
}
