// Stand-in for the Unity engine (not the engine itself): plain physics, box colliders on the
// object's position with no rotation, bodies moved by their velocities, no gravity (there is no
// ground), and a navigation agent that walks straight to its destination.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		// On this object or a parent.
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body) {
						return body;
					}
				}
				return null;
			}
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position + center - other.transform.position - other.center;
			Vector3 reach = (size + other.size) / 2;
			return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
		}
	}

	public class Collision
	{
		public Collider collider;

		internal Collision(Collider other)
		{
			collider = other;
		}

		public GameObject gameObject {
			get { return collider.gameObject; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool useGravity = true;
		Vector3 force;
		Vector3 torque;

		// Applied at the next physics step.
		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void AddTorque(Vector3 torque)
		{
			this.torque = this.torque + torque;
		}

		internal void Move(float seconds)
		{
			velocity = velocity + force / mass * seconds;
			angularVelocity = angularVelocity + torque / mass * seconds;
			force = new Vector3();
			torque = new Vector3();
			transform.position = transform.position + velocity * seconds;
			Vector3 turn = angularVelocity * (float)(seconds * 180 / Math.PI);
			transform.rotation = Quaternion.Euler(turn.x, turn.y, turn.z) * transform.rotation;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		public Vector3 velocity;
		Vector3 destination;
		bool hasPath;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		internal void Move(float seconds)
		{
			velocity = new Vector3();
			Vector3 way = destination - transform.position;
			way.y = 0;
			float left = way.magnitude - stoppingDistance;
			if (enabled && hasPath && left > 0) {
				velocity = way / way.magnitude * speed;
				transform.position = transform.position + velocity * Math.Min(seconds, left / speed);
			}
		}
	}
}
