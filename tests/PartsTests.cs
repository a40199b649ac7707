/*
 * Runs single scripts on a few bare objects: passengers walking waypoints and setting door flags,
 * the MoveAround loop, and triggers that show or remove objects. The station_script and
 * Drop_station statics keep their values across loads, so tests that read them set them before
 * loading.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PartsTests
{
	[Fact]
	public void scene3_d_walks_its_passenger_and_shuts_the_doors()
	{
		GameObject man = null;
		// Starts false so the test sees scene3_d set it.
		station_script.dor_closed = false;
		Load(() => {
			man = new GameObject("man");
			man.AddComponent<scene3_d>();
			for (int k = 1; k <= 3; k++)
				new GameObject("wavepoint" + k).At(new Vector3(0, 0, k));
		});
		// Still open at 20 frames, closed by 60, with the man ending by the second waypoint, not
		// the third.
		Frames(20);
		Assert.False(station_script.dor_closed);
		Frames(40);
		Assert.True(station_script.dor_closed);
		Assert.True(Vector3.Distance(man.transform.position, new Vector3(0, 0, 2)) < 0.1f);
	}

	[Fact]
	public void droping_man_walks_its_way_then_leaves_the_doors_open()
	{
		droping_man man = null;
		GameObject rider = null;
		// Both flags start true so the end shows droping_man clearing them.
		station_script.dor_closed = true;
		Drop_station.drop_way = true;
		Load(() => {
			man = new GameObject("man").AddComponent<droping_man>();
			man.gameObject.AddComponent<Rigidbody>();
			rider = Child("rider", man.gameObject);
			rider.AddComponent<Animation>();
			man.character1 = rider;
			man.p_player = new GameObject("bus").At(new Vector3(5, 0, 0)).transform;
			man.Waypoints = new[] { new GameObject("w1").At(new Vector3(0, 0, 4)).transform, new GameObject("w2").At(new Vector3(4, 0, 4)).transform };
			man.Speed = 5;
			man.doPatrol = false;
		});
		// After 120 frames both waypoints are passed, the body is stopped, the man faces the bus,
		// and the rider is unparented and idles.
		Frames(20);
		Assert.True(station_script.dor_closed);
		Frames(100);
		Assert.Equal(2, man.curwayPoint);
		Assert.Equal(Vector3.zero, man.GetComponent<Rigidbody>().velocity);
		Assert.Null(rider.transform.parent);
		Assert.True(Faces(man.transform, man.p_player));
		Assert.True(rider.GetComponent<Animation>().IsPlaying("Idle_Combat_Base"));
		Assert.False(station_script.dor_closed || Drop_station.drop_way);
	}

	[Fact]
	public void MoveAround_goes_round_its_four_targets_and_starts_again()
	{
		MoveAround mover = null;
		Load(() => {
			mover = new GameObject("car").At(new Vector3(-3, 0, -3)).AddComponent<MoveAround>();
			mover.t1 = mover.target_one = new GameObject("1").At(new Vector3(0, 0, 10)).transform;
			mover.t2 = mover.target_two = new GameObject("2").At(new Vector3(10, 0, 10)).transform;
			mover.t3 = mover.target_three = new GameObject("3").At(new Vector3(10, 0, 0)).transform;
			mover.t4 = mover.target_four = new GameObject("4").At(new Vector3(0, 0, 0)).transform;
			mover.speed = 10;
		});
		// The first target closes the list, so the test needs a full lap and a return to the
		// start.
		Transform[] order = { mover.target_one, mover.target_two, mover.target_three, mover.target_four, mover.target_one };
		int reached = 0;
		for (int f = 0; f < 1000 && reached < order.Length; f++) {
			Host.Frame();
			// Within 1.001 counts as reaching a target, and they must be reached in this order
			// within 1000 frames.
			if (Vector3.Distance(mover.transform.position, order[reached].position) <= 1.001f)
				reached++;
		}
		Assert.Equal(order.Length, reached);
	}

	[Fact]
	public void pick_pas_shows_the_next_stop_once_the_bus_enters()
	{
		pick_pas pick = null;
		GameObject next = null, bus = null;
		Load(() => {
			next = new GameObject("next_stop");
			pick = new GameObject("pick").AddComponent<pick_pas>();
			pick.next_stop = next;
			bus = new GameObject("bus") { tag = "Player" };
			bus.AddComponent<Collider>();
		});
		Frames(1);
		Assert.False(next.activeSelf);
		// A car-tagged collider does nothing; only Player shows next_stop, after which pick_pas is
		// destroyed (Unity's == reports destroyed objects as null).
		Touch(pick, "OnTriggerEnter", Contact("car"));
		Frames(1);
		Assert.False(next.activeSelf);
		Touch(pick, "OnTriggerEnter", bus.GetComponent<Collider>());
		Frames(1);
		Assert.True(next.activeSelf);
		Assert.True(pick == null);
	}

	[Fact]
	public void stop_waycar_removes_the_waycar_that_reached_it()
	{
		stop_waycar stop = null;
		GameObject first = null, second = null;
		Load(() => {
			stop = new GameObject("stop").AddComponent<stop_waycar>();
			first = new GameObject("waycar");
			// Both share the name waycar; only the one whose collider touched the stop must go.
			second = new GameObject("waycar");
		});
		Frames(1);
		Touch(stop, "OnTriggerEnter", second.AddComponent<Collider>());
		Frames(1);
		Assert.True(second == null);
		Assert.False(first == null);
	}

	[Fact]
	public void show_instruction_shows_slow_down_then_removes_it()
	{
		show_instruction sign = null;
		Load(() => {
			sign = new GameObject("sign").AddComponent<show_instruction>();
			sign.slow_down = new GameObject("slow_down");
			sign.slow_down.SetActive(false);
		});
		Frames(1);
		// slow_down shows at once, is still there at 120 frames and gone 10 later.
		Touch(sign, "OnTriggerEnter", Contact("Player"));
		Assert.True(sign.slow_down.activeSelf);
		Frames(120);
		Assert.False(sign.slow_down == null);
		Frames(10);
		Assert.True(sign.slow_down == null);
	}
}
