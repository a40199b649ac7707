/*
 * Points this object at the current objective while keeping it on the player. Start caches the
 * transform tagged "player_body", and each Update moves toward it. Update then reads the "scene"
 * value from PlayerPrefs and picks that scene's target list. Within a scene the first target is
 * aimed at unconditionally, then each true station_script flag re-aims at the next target, so the
 * last true flag in order wins. Scene K (1 to 13) has K+1 target fields and K flags. A scene value
 * outside that range leaves the rotation from the previous frame unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class arrow_script : MonoBehaviour {

	/// <summary>
	/// Player body transform, found by tag in Start and read by every Update, which Unity runs only
	/// after Start.
	/// </summary>
	private Transform p;
	/// <summary>
	/// Targets are grouped by scene: targetK_* is read only when the "scene" preference equals K.
	/// Each field of the scene in use must be assigned in the Inspector, because its position is
	/// read whenever that target is chosen.
	/// </summary>
	public Transform target1_0;
	/// <summary>
	/// Scene 1 has a single flag, station_script.d1, which moves the aim from target1_0 directly to
	/// target1_2.
	/// </summary>
	public Transform target1_2;

	/// <summary>
	/// Scenes 2 and 3 number their default target _0, so flag i selects target i. Scenes 4 to 13
	/// start at _1, so flag pK_i selects targetK_(i+1).
	/// </summary>
	public Transform target2_0;
	public Transform target2_1;
	public Transform target2_2;

	public Transform target3_0;
	public Transform target3_1;
	public Transform target3_2;
	public Transform target3_3;

	public Transform target4_1;
	public Transform target4_2;
	public Transform target4_3;
	public Transform target4_4;
	public Transform target4_5;

	public Transform target5_1;
	public Transform target5_2;
	public Transform target5_3;
	public Transform target5_4;
	public Transform target5_5;
	public Transform target5_6;

	public Transform target6_1;
	public Transform target6_2;
	public Transform target6_3;
	public Transform target6_4;
	public Transform target6_5;
	public Transform target6_6;
	public Transform target6_7;

	public Transform target7_1;
	public Transform target7_2;
	public Transform target7_3;
	public Transform target7_4;
	public Transform target7_5;
	public Transform target7_6;
	public Transform target7_7;
	public Transform target7_8;

	public Transform target8_1;
	public Transform target8_2;
	public Transform target8_3;
	public Transform target8_4;
	public Transform target8_5;
	public Transform target8_6;
	public Transform target8_7;
	public Transform target8_8;
	public Transform target8_9;

	public Transform target9_1;
	public Transform target9_2;
	public Transform target9_3;
	public Transform target9_4;
	public Transform target9_5;
	public Transform target9_6;
	public Transform target9_7;
	public Transform target9_8;
	public Transform target9_9;
	public Transform target9_10;

	public Transform target10_1;
	public Transform target10_2;
	public Transform target10_3;
	public Transform target10_4;
	public Transform target10_5;
	public Transform target10_6;
	public Transform target10_7;
	public Transform target10_8;
	public Transform target10_9;
	public Transform target10_10;
	public Transform target10_11;

	public Transform target11_1;
	public Transform target11_2;
	public Transform target11_3;
	public Transform target11_4;
	public Transform target11_5;
	public Transform target11_6;
	public Transform target11_7;
	public Transform target11_8;
	public Transform target11_9;
	public Transform target11_10;
	public Transform target11_11;
	public Transform target11_12;

	public Transform target12_1;
	public Transform target12_2;
	public Transform target12_3;
	public Transform target12_4;
	public Transform target12_5;
	public Transform target12_6;
	public Transform target12_7;
	public Transform target12_8;
	public Transform target12_9;
	public Transform target12_10;
	public Transform target12_11;
	public Transform target12_12;
	public Transform target12_13;
	
	public Transform target13_1;
	public Transform target13_2;
	public Transform target13_3;
	public Transform target13_4;
	public Transform target13_5;
	public Transform target13_6;
	public Transform target13_7;
	public Transform target13_8;
	public Transform target13_9;
	public Transform target13_10;
	public Transform target13_11;
	public Transform target13_12;
	public Transform target13_13;
	public Transform target13_14;

	/// <summary>
	/// Movement rate in units per second. At 60 frames per second deltaTime is about 0.0167, giving
	/// a step near 1667 units. MoveTowards never overshoots, so the object lands exactly on the
	/// player whenever it is closer than that.
	/// </summary>
	float speed = 100000F;
	// Use this for initialization
	void Start () {
		// FindGameObjectWithTag returns null when no active object has the tag, and reading
		// .transform then throws. An object tagged "player_body" must therefore exist when this
		// runs. The reference is cached once, so a player created later is not picked up.
		p = GameObject.FindGameObjectWithTag ("player_body").transform;
	}
	
	// Update is called once per frame
	void Update () {

		float step = speed * Time.deltaTime;
		// The step size is equal to speed times frame time.
		transform.position = Vector3.MoveTowards(transform.position, p.position, step);
		// PlayerPrefs.GetInt returns 0 when the "scene" key has never been set, which matches no
		// block. The key is read again for each of the 13 checks. Nothing here changes it between
		// checks, so at most one block runs per frame.
		if (PlayerPrefs.GetInt ("scene") == 1) {
			transform.LookAt (target1_0.position);
			// LookAt replaces the whole rotation, so later calls in a block override earlier ones.
			// The unconditional call above sets the aim used when no flag is true.
			if (station_script.d1) {
				transform.LookAt (target1_2.position);
			}
		}

		// The flags are tested independently rather than as else-if. If both p2_p1 and p2_p2 are
		// true, the frame ends facing target2_2.
		if (PlayerPrefs.GetInt ("scene") == 2) {
			transform.LookAt (target2_0.position);
			if (station_script.p2_p1) {
				transform.LookAt (target2_1.position);
			}
			if (station_script.p2_p2) {
				transform.LookAt (target2_2.position);
			}
		}

		if (PlayerPrefs.GetInt ("scene") == 3) {
			transform.LookAt (target3_0.position);
			if (station_script.p3_1) {
				transform.LookAt (target3_1.position);
			}
			if (station_script.p3_2) {
				transform.LookAt (target3_2.position);
			}
			if (station_script.p3_3) {
				transform.LookAt (target3_3.position);
			}
		}

		// Worked case for scene 4: with p4_1 and p4_2 true and p4_3 and p4_4 false, the aims run
		// target4_1, target4_2, target4_3 and the frame ends facing target4_3. A flag that is true
		// out of order, such as p4_4 alone, jumps straight to target4_5.
		if (PlayerPrefs.GetInt ("scene") == 4) {
			transform.LookAt (target4_1.position);
			if (station_script.p4_1) {
				transform.LookAt (target4_2.position);
			}
			if (station_script.p4_2) {
				transform.LookAt (target4_3.position);
			}
			if (station_script.p4_3) {
				transform.LookAt (target4_4.position);
			}
			if (station_script.p4_4) {
				transform.LookAt (target4_5.position);
			}
		}
		// Scenes 5 to 13 follow the same pattern, each adding one flag and one target. Scene K
		// tests pK_1 through pK_K against K+1 targets.
		if (PlayerPrefs.GetInt ("scene") == 5) {
			transform.LookAt (target5_1.position);
			if (station_script.p5_1) {
				transform.LookAt (target5_2.position);
			}
			if (station_script.p5_2) {
				transform.LookAt (target5_3.position);
			}
			if (station_script.p5_3) {
				transform.LookAt (target5_4.position);
			}
			if (station_script.p5_4) {
				transform.LookAt (target5_5.position);
			}
			if (station_script.p5_5) {
				transform.LookAt (target5_6.position);
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 6) {
			transform.LookAt (target6_1.position);
			if (station_script.p6_1) {
				transform.LookAt (target6_2.position);
			}
			if (station_script.p6_2) {
				transform.LookAt (target6_3.position);
			}
			if (station_script.p6_3) {
				transform.LookAt (target6_4.position);
			}
			if (station_script.p6_4) {
				transform.LookAt (target6_5.position);
			}
			if (station_script.p6_5) {
				transform.LookAt (target6_6.position);
			}
			if (station_script.p6_6) {
				transform.LookAt (target6_7.position);
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 7) {
			transform.LookAt (target7_1.position);
			if (station_script.p7_1) {
				// This console message is written on every frame while p7_1 is true, even when a
				// later flag overrides the aim.
				print ("abc");
				transform.LookAt (target7_2.position);
			}
			if (station_script.p7_2) {
				transform.LookAt (target7_3.position);
			}
			if (station_script.p7_3) {
				transform.LookAt (target7_4.position);
			}
			if (station_script.p7_4) {
				transform.LookAt (target7_5.position);
			}
			if (station_script.p7_5) {
				transform.LookAt (target7_6.position);
			}
			if (station_script.p7_6) {
				transform.LookAt (target7_7.position);
			}
			if (station_script.p7_7) {
				transform.LookAt (target7_8.position);
			}
		}
		// Each LookAt reads the target's position in the current frame, so a target that moves is
		// tracked frame by frame.
		if (PlayerPrefs.GetInt ("scene") == 8) {
			transform.LookAt (target8_1.position);
			if (station_script.p8_1) {
				transform.LookAt (target8_2.position);
			}
			if (station_script.p8_2) {
				transform.LookAt (target8_3.position);
			}
			if (station_script.p8_3) {
				transform.LookAt (target8_4.position);
			}
			if (station_script.p8_4) {
				transform.LookAt (target8_5.position);
			}
			if (station_script.p8_5) {
				transform.LookAt (target8_6.position);
			}
			if (station_script.p8_6) {
				transform.LookAt (target8_7.position);
			}
			if (station_script.p8_7) {
				transform.LookAt (target8_8.position);
			}
			if (station_script.p8_8) {
				transform.LookAt (target8_9.position);
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 9) {
			transform.LookAt (target9_1.position);
			if (station_script.p9_1) {
				transform.LookAt (target9_2.position);
			}
			if (station_script.p9_2) {
				transform.LookAt (target9_3.position);
			}
			if (station_script.p9_3) {
				transform.LookAt (target9_4.position);
			}
			if (station_script.p9_4) {
				transform.LookAt (target9_5.position);
			}
			if (station_script.p9_5) {
				transform.LookAt (target9_6.position);
			}
			if (station_script.p9_6) {
				transform.LookAt (target9_7.position);
			}
			if (station_script.p9_7) {
				transform.LookAt (target9_8.position);
			}
			if (station_script.p9_8) {
				transform.LookAt (target9_9.position);
			}
			if (station_script.p9_9) {
				transform.LookAt (target9_10.position);
			}
		}
		// Two-digit suffixes keep the same offset: p10_10 selects target10_11, the last target of
		// scene 10.
		if (PlayerPrefs.GetInt ("scene") == 10) {
			transform.LookAt (target10_1.position);
			if (station_script.p10_1) {
				transform.LookAt (target10_2.position);
			}
			if (station_script.p10_2) {
				transform.LookAt (target10_3.position);
			}
			if (station_script.p10_3) {
				transform.LookAt (target10_4.position);
			}
			if (station_script.p10_4) {
				transform.LookAt (target10_5.position);
			}
			if (station_script.p10_5) {
				transform.LookAt (target10_6.position);
			}
			if (station_script.p10_6) {
				transform.LookAt (target10_7.position);
			}
			if (station_script.p10_7) {
				transform.LookAt (target10_8.position);
			}
			if (station_script.p10_8) {
				transform.LookAt (target10_9.position);
			}
			if (station_script.p10_9) {
				transform.LookAt (target10_10.position);
			}
			if (station_script.p10_10) {
				transform.LookAt (target10_11.position);
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 11) {
			transform.LookAt (target11_1.position);
			if (station_script.p11_1) {
				transform.LookAt (target11_2.position);
			}
			if (station_script.p11_2) {
				transform.LookAt (target11_3.position);
			}
			if (station_script.p11_3) {
				transform.LookAt (target11_4.position);
			}
			if (station_script.p11_4) {
				transform.LookAt (target11_5.position);
			}
			if (station_script.p11_5) {
				transform.LookAt (target11_6.position);
			}
			if (station_script.p11_6) {
				transform.LookAt (target11_7.position);
			}
			if (station_script.p11_7) {
				transform.LookAt (target11_8.position);
			}
			if (station_script.p11_8) {
				transform.LookAt (target11_9.position);
			}
			if (station_script.p11_9) {
				transform.LookAt (target11_10.position);
			}
			if (station_script.p11_10) {
				transform.LookAt (target11_11.position);
			}
			if (station_script.p11_11) {
				transform.LookAt (target11_12.position);
			}
		}
		if (PlayerPrefs.GetInt ("scene") == 12) {
			transform.LookAt (target12_1.position);
			if (station_script.p12_1) {
				transform.LookAt (target12_2.position);
			}
			if (station_script.p12_2) {
				transform.LookAt (target12_3.position);
			}
			if (station_script.p12_3) {
				transform.LookAt (target12_4.position);
			}
			if (station_script.p12_4) {
				transform.LookAt (target12_5.position);
			}
			if (station_script.p12_5) {
				transform.LookAt (target12_6.position);
			}
			if (station_script.p12_6) {
				transform.LookAt (target12_7.position);
			}
			if (station_script.p12_7) {
				transform.LookAt (target12_8.position);
			}
			if (station_script.p12_8) {
				transform.LookAt (target12_9.position);
			}
			if (station_script.p12_9) {
				transform.LookAt (target12_10.position);
			}
			if (station_script.p12_10) {
				transform.LookAt (target12_11.position);
			}
			if (station_script.p12_11) {
				transform.LookAt (target12_12.position);
			}
			if (station_script.p12_12) {
				transform.LookAt (target12_13.position);
			}
		}
		// Scene 13 has 14 targets. With every flag true, the arrow makes 14 LookAt calls in the
		// frame, and only the one toward target13_14 remains.
		if (PlayerPrefs.GetInt ("scene") == 13) {
			transform.LookAt (target13_1.position);
			if (station_script.p13_1) {
				transform.LookAt (target13_2.position);
			}
			if (station_script.p13_2) {
				transform.LookAt (target13_3.position);
			}
			if (station_script.p13_3) {
				transform.LookAt (target13_4.position);
			}
			if (station_script.p13_4) {
				transform.LookAt (target13_5.position);
			}
			if (station_script.p13_5) {
				transform.LookAt (target13_6.position);
			}
			if (station_script.p13_6) {
				transform.LookAt (target13_7.position);
			}
			if (station_script.p13_7) {
				transform.LookAt (target13_8.position);
			}
			if (station_script.p13_8) {
				transform.LookAt (target13_9.position);
			}
			if (station_script.p13_9) {
				transform.LookAt (target13_10.position);
			}
			if (station_script.p13_10) {
				transform.LookAt (target13_11.position);
			}
			if (station_script.p13_11) {
				transform.LookAt (target13_12.position);
			}
			if (station_script.p13_12) {
				transform.LookAt (target13_13.position);
			}
			// Nothing follows this call, so when p13_13 is true it always decides the aim for
			// scene 13.
			if (station_script.p13_13) {
				transform.LookAt (target13_14.position);
			}
		}
	}
}
