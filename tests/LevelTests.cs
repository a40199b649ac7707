/*
 * Drives a level built by Scenes.BuildLevel through whole frames and checks the countdown, failing
 * on time or on a rock, clearing on a drop, pausing, and serving stops and the terminal. Each test
 * loads a fresh scene, but statics such as station_script flags, game_manger.i and PlayerPrefs
 * keys carry over, so some tests set the ones they read before loading. Ad checks look only at
 * AdsManager.Instance.asked entries added after a saved count.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class LevelTests
{
	Level l;

	/// <summary>
	/// Built inside the load callback, so the level's objects belong to the newly loaded scene.
	/// </summary>
	void Play(int i) { Load(() => l = BuildLevel(i)); }

	[Fact]
	public void Level_is_set_up_and_counts_down()
	{
		Play(1);
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("scene"));
		Assert.True(l.scene.activeSelf);
		Assert.Equal(level1_start, l.bus.transform.position);
		Assert.Null(GameObject.Find("Loading"));
		Assert.False(l.gm.succed_panel.activeSelf || l.gm.failed_panel.activeSelf || l.gm.paused_panel.activeSelf);
		// The clock reads 89 after one frame and must reach 88 within 50 more.
		Assert.Equal("89", l.gm.show_time.text);
		Frames(50);
		Assert.Equal("88", l.gm.show_time.text);
	}

	[Fact]
	public void Level_fails_when_time_runs_out_and_on_a_rock()
	{
		int ads = AdsManager.Instance.asked.Count;
		Play(1);
		// 4400 frames stay short of the time limit and 100 more pass it, bracketing the moment
		// time runs out.
		Frames(4400);
		Assert.False(l.gm.failed_panel.activeSelf);
		Frames(100);
		Assert.True(l.gm.failed_panel.activeSelf);
		Assert.False(l.gm.time_btn.activeSelf || l.gm.paused_btn.activeSelf || l.gm.brake.activeSelf);
		Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, l.body.constraints);
		Assert.Equal(new[] { "LevelFailedAD" }, AdsManager.Instance.asked.Skip(ads));

		Play(1);
		// Added after the load, then given a frame to start before the touch.
		l.bus.AddComponent<demage_car>();
		Frames(1);
		// A stone-tagged collider must not fail the level; only rock does.
		Touch(l.bus.transform, "OnTriggerEnter", Contact("stone"));
		Frames(1);
		Assert.False(l.gm.failed_panel.activeSelf);
		Touch(l.bus.transform, "OnTriggerEnter", Contact("rock"));
		Frames(1);
		Assert.True(l.gm.failed_panel.activeSelf);
	}

	[Fact]
	public void Level_is_cleared_on_a_drop_and_opens_the_next()
	{
		// Reset to 0 so the check below proves the clear writes 1.
		PlayerPrefs.SetInt("g1", 0);
		Host.scenes[0] = () => { };
		int ads = AdsManager.Instance.asked.Count;
		Play(1);
		l.bus.AddComponent<drop_passenger>();
		Frames(1);
		Touch(l.bus.transform, "OnTriggerEnter", Contact("drop"));
		Frames(5);
		Assert.True(l.gm.succed_panel.activeSelf);
		Assert.False(l.gm.failed_panel.activeSelf);
		Assert.Equal(2, game_manger.i);
		Assert.Equal(1, PlayerPrefs.GetInt("g1"));
		Assert.Equal(new[] { "LevelClearedAD" }, AdsManager.Instance.asked.Skip(ads));
		// Running past the time limit after a clear must not also fail the level.
		Frames(4500);
		Assert.False(l.gm.failed_panel.activeSelf);

		// next() loads scene 0 with MAIN_SCENE.IsTrue cleared, which makes the menu open on the
		// level panel.
		l.gm.next();
		Frames(1);
		Assert.False(MAIN_SCENE.IsTrue);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Pause_stops_the_clock_and_resume_goes_on()
	{
		Play(1);
		Frames(10);
		l.gm.paused();
		Assert.Equal("LevelPausedAD", AdsManager.Instance.asked.Last());
		Assert.True(l.gm.paused_panel.activeSelf);
		Assert.False(l.gm.time_btn.activeSelf || l.gm.left.activeSelf);
		Assert.Equal(RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation, l.body.constraints);
		// A hundred paused frames leave the clock at 89; after resuming, 50 frames reach 88.
		Frames(100);
		Assert.Equal("89", l.gm.show_time.text);

		l.gm.pause_resume();
		Assert.False(l.gm.paused_panel.activeSelf);
		Assert.True(l.gm.time_btn.activeSelf && l.gm.left.activeSelf);
		Assert.Equal(RigidbodyConstraints.None, l.body.constraints);
		Frames(50);
		Assert.Equal("88", l.gm.show_time.text);
	}

	[Fact]
	public void Stop_serves_a_halted_bus_and_turns_the_arrow_to_the_terminal()
	{
		station_script ss = null;
		GameObject terminal = null, arrow = null;
		Animator door = null;
		// mat[0] marks the arrow while it aims at the stop, mat[1] once it aims at the terminal.
		Material[] mat = Materials(7);
		Load(() => {
			l = BuildLevel(1);
			ss = Stop(l.scene, level1_start + new Vector3(0, 0, 20));
			terminal = Child("terminal", l.scene).At(level1_start + new Vector3(40, 0, 60));
			arrow = new GameObject("arrow");
			arrow_script aim = arrow.AddComponent<arrow_script>();
			aim.target1_0 = ss.transform;
			aim.target1_2 = terminal.transform;
			arrow.AddComponent<Renderer>();
			arrow.AddComponent<material_arrow>().mat = mat;
			door = new GameObject("door").AddComponent<Animator>();
			door.gameObject.AddComponent<door_open>();
		});
		Frames(2);
		Assert.True(Faces(arrow.transform, ss.transform));
		Assert.Same(mat[0], arrow.GetComponent<Renderer>().sharedMaterial);

		// Moving through the trigger at 10 on z is not served: neither move_way nor dor_open is
		// set.
		l.body.velocity = new Vector3(0, 0, 10);
		Frames(1);
		Touch(ss, "OnTriggerStay", l.direction);
		Frames(1);
		Assert.False(ss.move_way || station_script.dor_open);

		// Halted, the same touch starts boarding: door open, body frozen in position only,
		// passenger still present.
		l.body.velocity = Vector3.zero;
		Frames(1);
		Touch(ss, "OnTriggerStay", l.direction);
		Frames(1);
		Assert.True(ss.move_way && station_script.move_mans);
		Assert.True(door.GetBool("open"));
		Assert.Equal(RigidbodyConstraints.FreezePosition, l.body.constraints);
		Assert.NotNull(GameObject.FindWithTag("pick_pasenger"));

		// By 150 frames boarding is over: passenger gone, door closed, body free, stop switched
		// off, so the arrow turns to the terminal.
		Frames(150);
		Assert.Null(GameObject.FindWithTag("pick_pasenger"));
		Assert.True(station_script.d1);
		Assert.False(ss.move_way || station_script.move_mans);
		Assert.True(door.GetBool("closed"));
		Assert.False(door.GetBool("open"));
		Assert.Equal(RigidbodyConstraints.None, l.body.constraints);
		Assert.False(ss.gameObject.activeSelf);
		Assert.True(Faces(arrow.transform, terminal.transform));
		Assert.Same(mat[1], arrow.GetComponent<Renderer>().sharedMaterial);
	}

	[Fact]
	public void Replayed_level_marks_its_stops_in_order_from_the_first()
	{
		station_script first = null, second = null;
		// Set true before the load so the check after one frame shows level 2 clears it on start.
		station_script.p2_p1 = true;
		Load(() => {
			l = BuildLevel(2);
			first = Stop(l.scene, new Vector3(0, 0, 0));
			second = Stop(l.scene, new Vector3(0, 0, 50));
			// Kept inactive until the first stop is served, which enforces the order; serving the
			// first sets only p2_p1.
			second.gameObject.SetActive(false);
		});
		Frames(1);
		Assert.False(station_script.p2_p1);
		Serve(l, first);
		Assert.True(station_script.p2_p1);
		Assert.False(station_script.p2_p2);
		second.gameObject.SetActive(true);
		Serve(l, second);
		Assert.True(station_script.p2_p2);
	}

	[Fact]
	public void Terminal_opens_the_doors_after_a_stop_lets_the_passengers_off_and_clears_the_level()
	{
		Drop_station drop = null;
		station_script ss = null;
		Animator door = null;
		GameObject[] men = new GameObject[2];
		Load(() => {
			l = BuildLevel(1);
			ss = Stop(l.scene, level1_start + new Vector3(0, 0, 20));
			door = Child("door", l.bus).AddComponent<Animator>();
			door.gameObject.AddComponent<door_open>();
			drop = Child("terminal", l.scene).AddComponent<Drop_station>();
			// The terminal gets the same control objects game_manger holds.
			drop.brake = l.gm.brake;
			drop.speed = l.gm.speed;
			drop.handbrake = l.gm.handbrake;
			drop.left = l.gm.left;
			drop.right = l.gm.right;
			drop.cantrol_can = l.gm.cantrol_can;
			drop.cam_drop = new GameObject("cam_drop");
			drop.drop_next = new GameObject("drop_next");
			for (int k = 0; k < 2; k++) {
				// Each passenger starts as an inactive child of the bus, with DROP_PASENGER.c1 set
				// to itself.
				men[k] = Child("man" + k, l.bus);
				men[k].SetActive(false);
				men[k].AddComponent<Animation>();
				men[k].AddComponent<DROP_PASENGER>().c1 = men[k];
			}
			drop.character1 = men[0];
			drop.character2 = men[1];
			for (int k = 1; k <= 3; k++)
				Child("wavepoint" + k, drop.gameObject).At(level1_start + new Vector3(0, 0, k));
		});
		Frames(1);
		Assert.False(drop.cam_drop.activeSelf);
		// Serving the stop first leaves the door shut and the stop off before the terminal is
		// reached.
		Serve(l, ss);
		Assert.False(door.GetBool("open") || ss.gameObject.activeSelf);
		// One stay at the terminal opens the door, switches on cam_drop, freezes the bus and frees
		// the passengers from it.
		Touch(drop, "OnTriggerStay", l.direction);
		Frames(1);
		Assert.True(door.GetBool("open"));
		Assert.True(drop.cam_drop.activeSelf);
		Assert.False(drop.speed.activeSelf || drop.drop_next.activeSelf);
		Assert.True(station_script.dor_open && Drop_station.drop_way);
		Assert.Equal(RigidbodyConstraints.FreezePosition, l.body.constraints);
		Assert.True(men[0].activeSelf && men[1].activeSelf);
		Assert.Null(men[0].transform.parent);

		// Sixty frames later the level is won, the doors closed, drop_way cleared and the second
		// passenger idling.
		Frames(60);
		Assert.True(game_manger.gamesucced && station_script.dor_closed);
		Assert.False(door.GetBool("open"));
		Assert.False(Drop_station.drop_way);
		Assert.True(men[1].GetComponent<Animation>().IsPlaying("Idle_Combat_Base"));
		Assert.True(l.gm.succed_panel.activeSelf);
	}
}
