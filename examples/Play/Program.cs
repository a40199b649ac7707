// The start: it does Unity's part with the stand-in of stubs/UnityEngine. It builds the menu (build
// index 0) and the level scene (build indexes 1 and 2) from the game's classes, wired as a scene
// would wire them, loads the menu and plays levels 1 and 2 as a user would. Each line it prints is
// read from the game's state. Materials are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Play
{
	// Where game_manger puts the bus on levels 1 and 2.
	static readonly Vector3[] starts = { Vector3.zero, new Vector3(-30.4f, 2.15f, -474.1f), new Vector3(-10.38f, 3.7f, -351.2f) };

	static MAIN_SCENE menu;
	static level_selection levels;
	static game_manger gm;
	static GameObject bus;
	static Collider bus_collider, direction;
	static GameObject arrow;
	static Animator door;
	static List<station_script> stops = new List<station_script>();
	static List<pick_pas> picks = new List<pick_pas>();
	static Drop_station terminal;
	static GameObject cover2;
	static int ads_told;

	static void Main()
	{
		Host.scenes[0] = BuildMenu;
		Host.scenes[1] = BuildLevel;
		Host.scenes[2] = BuildLevel;
		Host.Load(0);
		Run(40);
		Say("menu loaded");
		menu.play();
		Run(1);
		Say("Play pressed");
		for (int level = 1; level <= 2; level++) {
			if (level == 1)
				levels.scene1();
			else
				levels.scene2();
			Run(2);
			Say("level " + level + " loaded");
			foreach (station_script stop in stops) {
				Drive();
				Say("halted at " + stop.name);
				Run(1);
				Say("doors opened");
				for (int f = 0; f < 1000 && stop.gameObject.activeSelf; f++)
					Run(1);
				Run(1);
				Say("passengers aboard");
			}
			Drive();
			Run(1);
			Say("halted at the terminal");
			for (int f = 0; f < 1000 && !gm.succed_panel.activeSelf; f++)
				Run(1);
			Say("passengers left, level cleared");
			gm.next();
			Run(2);
			Say("Next pressed");
			if (menu.main_manu.activeSelf) {
				menu.play();
				Run(1);
				Say("Play pressed");
			}
		}
	}

	// Frames, with the trigger contacts that physics would deliver while the bus is within reach.
	static void Run(int frames)
	{
		for (int f = 0; f < frames; f++) {
			foreach (Component stop in Halts())
				if (Near(stop))
					stop.gameObject.SendMessage("OnTriggerStay", direction);
			foreach (pick_pas pick in picks)
				if (Near(pick))
					pick.gameObject.SendMessage("OnTriggerEnter", bus_collider);
			Host.Frame();
		}
	}

	// Where the bus halts: the stops and the terminal.
	static IEnumerable<Component> Halts()
	{
		return stops.Append<Component>(terminal);
	}

	static bool Near(Component c, float reach = 3)
	{
		return c != null && c.gameObject.activeInHierarchy && Vector3.Distance(c.transform.position, bus.transform.position) < reach;
	}

	// Drives the way the arrow points until the bus is at an open stop or the terminal, and halts.
	static void Drive()
	{
		Rigidbody body = bus.GetComponent<Rigidbody>();
		for (int f = 0; f < 3000 && !Halts().Any(s => Near(s, 1)); f++) {
			body.velocity = arrow.transform.forward * 10;
			Run(1);
		}
		body.velocity = Vector3.zero;
		Run(1);
	}

	static void Say(string step)
	{
		List<string> ads = AdsManager.Instance.asked.Skip(ads_told).ToList();
		ads_told += ads.Count;
		string state;
		if (Application.loadedLevel == 0) {
			state = "panel " + (menu.level_scene.activeSelf ? "levels" : "main") + ", level 2 " + (cover2.activeSelf ? "covered" : "open");
		} else {
			GameObject[] panels = { gm.succed_panel, gm.failed_panel, gm.paused_panel };
			GameObject shown = panels.FirstOrDefault(p => p.activeSelf);
			state = "panel " + (shown == null ? "none" : shown.name) + ", time " + gm.show_time.text
				+ ", arrow to " + Aim() + " (" + arrow.GetComponent<Renderer>().sharedMaterial.name + ")"
				+ ", d1 " + station_script.d1 + ", p2_p1 " + station_script.p2_p1 + ", p2_p2 " + station_script.p2_p2
				+ ", doors open " + door.GetBool("open") + " closed " + door.GetBool("closed");
		}
		Console.WriteLine(step + ": " + state + ", scene " + PlayerPrefs.GetInt("scene") + ", g1 " + PlayerPrefs.GetInt("g1")
			+ ", g2 " + PlayerPrefs.GetInt("g2") + ", ads " + (ads.Count == 0 ? "none" : string.Join(" ", ads)));
	}

	// The stop or terminal that the arrow points at.
	static string Aim()
	{
		foreach (Component target in Halts()) {
			Vector3 way = (target.transform.position - arrow.transform.position).normalized;
			if (Vector3.Dot(arrow.transform.forward, way) > 0.99f)
				return target.name;
		}
		return "none";
	}

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent?.transform;
		o.SetActive(active);
		return o;
	}

	static Material[] Materials(string name, int count)
	{
		return Enumerable.Range(0, count).Select(k => new Material { name = name + k }).ToArray();
	}

	static void BuildMenu()
	{
		menu = Make("MAIN_SCENE").AddComponent<MAIN_SCENE>();
		menu.main_btn = Make("main_btn").AddComponent<RectTransform>();
		menu.extit_panel = Make("extit_panel").AddComponent<RectTransform>();
		menu.level_scene = Make("level_pan");
		menu.main_manu = Make("main_pan");
		for (int k = 13; k >= 2; k--)
			cover2 = Make(k + "l", menu.level_scene);
		levels = Make("level_selection").AddComponent<level_selection>();
		levels.loading = Make("Loading");
		levels.level_pan = menu.level_scene;
		levels.main_pan = menu.main_manu;
		Make("bus_selection").AddComponent<bus_selection>();
		GameObject shown_bus = Make("bus");
		shown_bus.AddComponent<Renderer>();
		shown_bus.AddComponent<bus_material>().mat = Materials("bus", 4);
	}

	// A level: game_manger and its panels, the bus, the arrow, and the stops and terminal of level i
	// in the scene object that game_manger turns on.
	static void BuildLevel()
	{
		int i = game_manger.i;
		Make("Loading");
		bus = Make("bus", tag: "Player");
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<RCC_CarControllerV3>();
		bus_collider = bus.AddComponent<Collider>();
		direction = Make("direction", bus, "direction").AddComponent<Collider>();
		Make("player_body", bus, "player_body");
		door = Make("door", bus).AddComponent<Animator>();
		door.gameObject.AddComponent<door_open>();

		gm = Make("game_manger").AddComponent<game_manger>();
		gm.show_time = Make("time").AddComponent<Text>();
		gm.failed_panel = Make("failed_panel");
		gm.succed_panel = Make("succed_panel");
		gm.paused_panel = Make("paused_panel");
		gm.paused_btn = Make("paused_btn");
		gm.time_btn = Make("time_btn");
		gm.cantrol_can = new[] { gm.brake = Make("brake"), gm.speed = Make("speed"), gm.handbrake = Make("handbrake"), gm.left = Make("left"), gm.right = Make("right") };
		GameObject scene = null;
		for (int n = 1; n <= 13; n++) {
			GameObject o = Make("scene" + n, active: false);
			typeof(game_manger).GetField("scene" + n).SetValue(gm, o);
			if (n == i)
				scene = o;
		}

		// Level i has i stops on a zigzag from the start, then the terminal; a pick_pas halfway
		// between each two opens the next.
		Vector3 start = starts[i];
		stops.Clear();
		picks.Clear();
		GameObject last = null;
		for (int k = 1; k <= i + 1; k++) {
			Vector3 at = start + new Vector3(k > i ? 0 : k % 2 == 1 ? -15 : 15, 0, 30 * k);
			GameObject stop = Make(k > i ? "terminal" : "stop " + k, scene).At(at);
			if (last != null) {
				pick_pas pick = Make("pick " + k, scene).At((last.transform.position + at) / 2).AddComponent<pick_pas>();
				pick.next_stop = stop;
				picks.Add(pick);
				stop.SetActive(false);
			}
			if (k <= i)
				stops.Add(Stop(stop));
			last = stop;
		}
		terminal = Terminal(last);

		arrow = Make("arrow");
		arrow_script aim = arrow.AddComponent<arrow_script>();
		Transform[] targets = stops.Select(s => s.transform).Append(terminal.transform).ToArray();
		if (i == 1) {
			aim.target1_0 = targets[0];
			aim.target1_2 = targets[1];
		} else {
			aim.target2_0 = targets[0];
			aim.target2_1 = targets[1];
			aim.target2_2 = targets[2];
		}
		arrow.AddComponent<Renderer>();
		arrow.AddComponent<material_arrow>().mat = Materials("arrow", 7);
	}

	// A pickup stop: its passenger, facing the way, walks wavepoint1 to wavepoint5 to the curb.
	static station_script Stop(GameObject stop)
	{
		stop.AddComponent<Collider>();
		station_script ss = stop.AddComponent<station_script>();
		Vector3 at = stop.transform.position;
		GameObject man = Make("passenger", stop, "pick_pasenger").At(at + new Vector3(6, 0, 0));
		man.transform.LookAt(at);
		man.AddComponent<movement_enemycar>().ss = ss;
		for (int k = 1; k <= 5; k++)
			Make("wavepoint" + k, stop).At(at + new Vector3(6 - k, 0, 0));
		return ss;
	}

	// The terminal: two passengers ride the bus, hidden, until they step off and walk wavepoint1
	// and wavepoint2 away from it.
	static Drop_station Terminal(GameObject stop)
	{
		stop.AddComponent<Collider>();
		Drop_station drop = stop.AddComponent<Drop_station>();
		drop.brake = gm.brake;
		drop.speed = gm.speed;
		drop.handbrake = gm.handbrake;
		drop.left = gm.left;
		drop.right = gm.right;
		drop.cantrol_can = gm.cantrol_can;
		drop.cam_drop = Make("cam_drop");
		drop.drop_next = Make("drop_next");
		GameObject[] men = new GameObject[2];
		for (int k = 0; k < 2; k++) {
			men[k] = Make("rider " + k, bus, active: false);
			men[k].transform.rotation = Quaternion.Euler(0, 90, 0);
			men[k].AddComponent<Animation>();
			men[k].AddComponent<DROP_PASENGER>().c1 = men[k];
		}
		drop.character1 = men[0];
		drop.character2 = men[1];
		for (int k = 1; k <= 3; k++)
			Make("wavepoint" + k, stop).At(stop.transform.position + new Vector3(2 * k, 0, 0));
		return drop;
	}

	static GameObject At(this GameObject o, Vector3 position)
	{
		o.transform.position = position;
		return o;
	}
}
