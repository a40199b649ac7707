// Not Unity's API: the host's side of this stand-in for Unity, doing what the Unity player does
// around the scripts. It holds the scene builders by build index, loads a scene, runs frames and
// presses keys, and tells the last URL opened and whether Quit was called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public const float step = 0.02f;
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static string openedUrl { get; internal set; }
		public static bool quit { get; internal set; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static int? loading;

		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int frame;
		static float time;

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int yieldedFrame;
			public float resumeAt;
		}

		// The key is down during the next frame.
		public static void Press(KeyCode key) { keysDown.Add(key); }

		// Every object goes and the scene with that build index is built now.
		public static void Load(int index)
		{
			foreach (GameObject o in objects)
				Gone(o);
			objects.Clear();
			routines.Clear();
			loading = null;
			Application.loadedLevel = index;
			scenes[index]();
		}

		// One frame, in Unity's order.
		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			for (bool more = true; more; ) {
				more = false;
				foreach (MonoBehaviour b in Behaviours())
					if (!b.awoken && b.gameObject.activeInHierarchy) {
						b.awoken = more = true;
						Call(b, "Awake");
					}
			}
			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner == null || frame > r.yieldedFrame && time + 1e-4f >= r.resumeAt && !Advance(r))
					routines.Remove(r);
			foreach (GameObject o in objects.ToArray()) {
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null && o.activeInHierarchy && (body.constraints & RigidbodyConstraints.FreezePosition) == 0)
					o.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (Object o in destroying)
				if (o is GameObject g)
					Gone(g);
				else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			destroying.Clear();
			objects.RemoveAll(o => o.destroyed);
			keysDown.Clear();
			if (loading is int index)
				Load(index);
		}

		internal static void Begin(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r))
				routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext())
				return false;
			r.yieldedFrame = frame;
			r.resumeAt = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour b)
						all.Add(b);
			return all;
		}

		static void Gone(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
			foreach (Transform child in o.transform.children)
				Gone(child.gameObject);
		}

		// Calls the named method, private or public, if the object has one.
		internal static void Call(object target, string name, params object[] args)
		{
			(Type, string) key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke(target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
