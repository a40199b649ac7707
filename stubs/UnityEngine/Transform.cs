// A stand-in for Unity's Transform and RectTransform, not Unity itself: world position and rotation
// only; children keep their place beside their parent when it moves.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 place;
		Transform above;

		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 move = value - place;
				place = value;
				foreach (Transform child in children)
					child.position += move;
			}
		}

		public Transform parent
		{
			get { return above; }
			set
			{
				above?.children.Remove(this);
				above = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void LookAt(Transform target) { LookAt(target.position); }

		// A zero direction leaves the rotation as it is.
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - place;
			if (direction.magnitude > 0)
				rotation = Quaternion.LookRotation(direction);
		}

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }
	}

	public class RectTransform : Transform
	{
		public Vector3 anchoredPosition3D;
	}
}
