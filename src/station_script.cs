using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A pickup stop. When the bus halts in its trigger the doors open and the waiting passengers walk
/// to the bus; once they are aboard the doors close, the stop is marked served and halts the bus no
/// more. A frame later, when every door_open has shut its doors, dor_closed is cleared so that the
/// next halt can open them, the bus is let go and the stop turns itself off, so that it serves once.
/// Drop_station is its sibling at the terminal.
/// </summary>
public class station_script : MonoBehaviour {

	// Stop k of level N has been served: d1 on level 1, p2_p1 and p2_p2 on level 2, then pN_k.
	// arrow_script and material_arrow turn on them.
	public static bool d1;
	public static bool p2_p1, p2_p2;
	public static bool p3_1, p3_2, p3_3;
	public static bool p4_1, p4_2, p4_3, p4_4;
	public static bool p5_1, p5_2, p5_3, p5_4, p5_5;
	public static bool p6_1, p6_2, p6_3, p6_4, p6_5, p6_6;
	public static bool p7_1, p7_2, p7_3, p7_4, p7_5, p7_6, p7_7;
	public static bool p8_1, p8_2, p8_3, p8_4, p8_5, p8_6, p8_7, p8_8;
	public static bool p9_1, p9_2, p9_3, p9_4, p9_5, p9_6, p9_7, p9_8, p9_9;
	public static bool p10_1, p10_2, p10_3, p10_4, p10_5, p10_6, p10_7, p10_8, p10_9, p10_10;
	public static bool p11_1, p11_2, p11_3, p11_4, p11_5, p11_6, p11_7, p11_8, p11_9, p11_10, p11_11;
	public static bool p12_1, p12_2, p12_3, p12_4, p12_5, p12_6, p12_7, p12_8, p12_9, p12_10, p12_11, p12_12;
	public static bool p13_1, p13_2, p13_3, p13_4, p13_5, p13_6, p13_7, p13_8, p13_9, p13_10, p13_11, p13_12, p13_13;

	// door_open opens and shuts the doors on these.
	public static bool dor_open;
	public static bool dor_closed;
	// The passengers step out while these are set (move_pasenger, enabel_man, scene4).
	public static bool move_mans;
	public static bool seve_e;
	public static bool mo_fa;

	// movement_enemycar walks this stop's passenger to the bus while it is true.
	public bool move_way;
	private GameObject player;
	private bool aboard;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	// Update is called once per frame
	void Update ()
	{
		// movement_enemycar destroys the passenger tagged "pick_pasenger" once it is aboard.
		if (move_way == true && GameObject.FindWithTag ("pick_pasenger") == null) {
			dor_closed = true;
			move_mans = false;
			seve_e = false;
			mo_fa = false;
			move_way = false;
			aboard = true;
			mark_stop ();
			StartCoroutine (let_go ());
		}
	}

	// Coroutines resume after every Update of the next frame, so each door_open has seen dor_closed.
	IEnumerator let_go ()
	{
		yield return null;
		dor_closed = false;
		player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		gameObject.SetActive (false);
	}

	public void OnTriggerStay (Collider col)
	{
		// As at the terminal, this counts as a halt only at speed 1 or less.
		if (aboard == false && col.gameObject.tag == "direction" && player.GetComponent<RCC_CarControllerV3> ().speed <= 1)
		{
			player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePosition;
			dor_open = true;
			dor_closed = false;
			move_mans = true;
			seve_e = true;
			mo_fa = true;
			move_way = true;
		}
	}

	// Sets the first flag of the level in "scene" that is not set yet.
	void mark_stop ()
	{
		int n = PlayerPrefs.GetInt ("scene");
		for (int k = 1; k <= n; k++) {
			FieldInfo flag = typeof(station_script).GetField (n == 1 ? "d1" : n == 2 ? "p2_p" + k : "p" + n + "_" + k);
			if ((bool)flag.GetValue (null) == false) {
				flag.SetValue (null, true);
				return;
			}
		}
	}

	// Clears every static flag above, so that a level starts at its first stop.
	public static void clear_flags ()
	{
		foreach (FieldInfo flag in typeof(station_script).GetFields (BindingFlags.Public | BindingFlags.Static))
			flag.SetValue (null, false);
	}
}
