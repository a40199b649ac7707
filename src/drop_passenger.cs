using UnityEngine;

public class drop_passenger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Completes the level on contact with a "drop"-tagged trigger. The flag is set here and never
	/// cleared.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		print (col.gameObject.name);
		if (col.gameObject.tag == "drop") {
			print (col.gameObject.tag);
			game_manger.gamesucced = true;
		}
	}
}
