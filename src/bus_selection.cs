using UnityEngine;

public class bus_selection : MonoBehaviour {
	/// <summary>
	/// Being static, the choice persists across scene loads and is shared by every bus_material.
	/// </summary>
	public static int sel_bus = 0;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	
	}

	public void ryt(){
		// Keeps sel_bus within 0..3, the indices bus_material maps.
		if (sel_bus < 3) {
			sel_bus++;
		}
	}

	public void left(){
		if (sel_bus > 0) {
			sel_bus--;
		}
	}
}
