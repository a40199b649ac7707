using UnityEngine;

public class demage_car : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Fires only when a trigger collider and a Rigidbody are involved. The failure flag is set
	/// here and never cleared.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		print (col.gameObject.tag);
		if (col.gameObject.tag == "rock") {
			game_manger.gamefailed = true;
		}
	}
}
