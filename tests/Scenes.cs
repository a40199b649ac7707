using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the few objects a test needs, as a scene would, and runs frames.
static class Scenes
{
	public const int test_scene = 9;
	public static readonly Vector3 level1_start = new Vector3(-30.4f, 2.15f, -474.1f);

	// Every object of the last test goes, as at a scene load.
	public static void Load(Action build)
	{
		Host.scenes[test_scene] = build;
		Host.Load(test_scene);
	}

	public static void Frames(int count)
	{
		for (int k = 0; k < count; k++)
			Host.Frame();
	}

	public static GameObject Child(string name, GameObject parent, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent?.transform;
		return o;
	}

	public static GameObject At(this GameObject o, Vector3 position)
	{
		o.transform.position = position;
		return o;
	}

	public static void Touch(Component target, string message, Collider col) { target.gameObject.SendMessage(message, col); }

	public static Collider Contact(string tag) { return new GameObject(tag) { tag = tag }.AddComponent<Collider>(); }

	public static Material[] Materials(int count)
	{
		Material[] mat = new Material[count];
		for (int k = 0; k < count; k++)
			mat[k] = new Material { name = "mat" + k };
		return mat;
	}

	public static bool Faces(Transform arrow, Transform target)
	{
		return Vector3.Dot(arrow.forward, (target.position - arrow.position).normalized) > 0.99f;
	}

	public sealed class Level
	{
		public game_manger gm;
		public GameObject bus, scene;
		public Rigidbody body;
		public Collider direction;
	}

	// game_manger with its panels, buttons and controls, the bus tagged "Player" and the scene
	// object of level i, which starts hidden.
	public static Level BuildLevel(int i)
	{
		game_manger.i = i;
		Level l = new Level();
		l.bus = new GameObject("bus") { tag = "Player" };
		l.body = l.bus.AddComponent<Rigidbody>();
		l.bus.AddComponent<RCC_CarControllerV3>();
		l.direction = Child("direction", l.bus, "direction").AddComponent<Collider>();
		Child("player_body", l.bus, "player_body");
		new GameObject("Loading");
		game_manger gm = l.gm = new GameObject("game_manger").AddComponent<game_manger>();
		gm.show_time = new GameObject("time").AddComponent<Text>();
		gm.failed_panel = new GameObject("failed_panel");
		gm.succed_panel = new GameObject("succed_panel");
		gm.paused_panel = new GameObject("paused_panel");
		gm.paused_btn = new GameObject("paused_btn");
		gm.time_btn = new GameObject("time_btn");
		gm.cantrol_can = new[] {
			gm.brake = new GameObject("brake"), gm.speed = new GameObject("speed"), gm.handbrake = new GameObject("handbrake"),
			gm.left = new GameObject("left"), gm.right = new GameObject("right") };
		l.scene = new GameObject("scene" + i);
		l.scene.SetActive(false);
		typeof(game_manger).GetField("scene" + i).SetValue(gm, l.scene);
		return l;
	}

	// A stop: station_script, its passenger tagged "pick_pasenger" with movement_enemycar, and
	// the passenger's way to the bus, "wavepoint1" to "wavepoint5".
	public static station_script Stop(GameObject scene, Vector3 at)
	{
		GameObject stop = Child("stop", scene).At(at);
		stop.AddComponent<Collider>();
		station_script ss = stop.AddComponent<station_script>();
		Child("passenger", stop, "pick_pasenger").At(at + new Vector3(3, 0, -5)).AddComponent<movement_enemycar>().ss = ss;
		for (int k = 1; k <= 5; k++)
			Child("wavepoint" + k, stop).At(at + new Vector3(3, 0, k - 5));
		return ss;
	}

	// Halts the bus in the trigger and waits while the passengers board; as in physics, the
	// trigger reports the bus every frame until the stop turns off.
	public static void Serve(Level l, station_script ss)
	{
		l.body.velocity = Vector3.zero;
		Frames(1);
		for (int f = 0; f < 150 && ss.gameObject.activeSelf; f++) {
			Touch(ss, "OnTriggerStay", l.direction);
			Frames(1);
		}
	}
}
