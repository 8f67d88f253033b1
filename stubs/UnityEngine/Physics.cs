// Stand-in for Unity's physics (Rigidbody, RigidbodyConstraints, Collider, Collision): bodies move by their velocity each fixed step; contacts come from the host.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public float mass { get; set; } = 1f;
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }

		/// <summary>
		/// The velocity changes at once in this stub, while Unity applies the force during the next
		/// physics step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		/// <summary>
		/// Torque is divided by mass here, while Unity divides it by the body's inertia tensor.
		/// </summary>
		public void AddTorque(Vector3 torque) { angularVelocity += torque / mass * Time.fixedDeltaTime; }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }

		static Vector3 Keep(Vector3 v, RigidbodyConstraints c, RigidbodyConstraints fx, RigidbodyConstraints fy, RigidbodyConstraints fz)
		{
			return new Vector3((c & fx) != 0 ? 0f : v.x, (c & fy) != 0 ? 0f : v.y, (c & fz) != 0 ? 0f : v.z);
		}

		internal void Step(float dt)
		{
			if (useGravity) velocity += new Vector3(0f, -9.81f, 0f) * dt;
			velocity = Keep(velocity * Mathf.Clamp01(1f - drag * dt), constraints, RigidbodyConstraints.FreezePositionX, RigidbodyConstraints.FreezePositionY, RigidbodyConstraints.FreezePositionZ);
			angularVelocity = Keep(angularVelocity * Mathf.Clamp01(1f - angularDrag * dt), constraints, RigidbodyConstraints.FreezeRotationX, RigidbodyConstraints.FreezeRotationY, RigidbodyConstraints.FreezeRotationZ);
			transform.position += velocity * dt;
			float turn = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
			if (turn > 0f) transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * transform.rotation;
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}
}
