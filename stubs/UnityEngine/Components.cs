// A stand-in for Unity's physics, rendering and animation components, not Unity itself: they hold
// the state that the scripts set and read; the frame loop moves rigidbodies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112 }

	// Each frame it moves its object by velocity unless its position is frozen.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	// Contacts are delivered by the host with SendMessage, as physics would.
	public class Collider : Component { }

	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation) { playing = animation; return true; }
		public bool IsPlaying(string name) { return playing == name; }
	}
}
