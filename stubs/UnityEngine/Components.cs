// A stand-in for the Unity engine: the built-in components that the game's scripts use. Not Unity's code;
// no rendering: renderers and GUI elements only hold what the scripts set. See README.md.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

	/// <summary>
	/// A body of mass 1 that the physics step moves by its velocity, forces, gravity and drag.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		internal Vector3 force;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}

		internal void Step(float dt)
		{
			velocity += (force + (useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt;
			velocity *= Math.Max(0, 1 - drag * dt);
			force = Vector3.zero;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			position += velocity * dt;
		}
	}

	/// <summary>
	/// A trigger: a sphere of the given radius around its object's position.
	/// </summary>
	public class Collider : Behaviour
	{
		public float radius = 0.5f;
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class MeshRenderer : Behaviour
	{
		public Material material;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
	}
}
