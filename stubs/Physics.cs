// Stand-in for Unity's cameras and physics: Camera (perspective, 60 degrees high, looking along
// its forward), Ray, RaycastHit, Physics (box colliders only), Collider, Collision, Rigidbody,
// Animation and GL. Nothing is rendered. Not Unity.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get { return PlayerLoop.Live<Camera>().Find(c => c.gameObject.tag == "MainCamera"); }
		}

		float tanHalf { get { return Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f); } }
		float aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((position.x * 2f - 1f) * tanHalf * aspect, (position.y * 2f - 1f) * tanHalf, 1f);
			return new Ray(transform.position, transform.TransformDirection(local));
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return ViewportPointToRay(new Vector3(position.x / Screen.width, position.y / Screen.height, 0f));
		}

		// Pixels from the bottom left, z the depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformDirection(position - transform.position);
			return new Vector3((local.x / (local.z * tanHalf * aspect) + 1f) / 2f * Screen.width, (local.y / (local.z * tanHalf) + 1f) / 2f * Screen.height, local.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// The nearest collider of an active object along the ray; one the ray starts inside is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			bool found = false;
			foreach (Collider c in PlayerLoop.Live<Collider>()) {
				float near = 0f;
				float far = maxDistance;
				Vector3 min = c.min;
				Vector3 max = c.max;
				if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far)
					&& near > 0f && near < hitInfo.distance) {
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = c };
					found = true;
				}
			}
			return found;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (direction == 0f) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction;
			float t2 = (max - origin) / direction;
			near = System.Math.Max(near, System.Math.Min(t1, t2));
			far = System.Math.Min(far, System.Math.Max(t1, t2));
			return near <= far;
		}

		// A Rigidbody that is not kinematic integrates its forces into velocity and its velocity
		// into position; then overlaps are turned into collisions.
		internal static void Step(float dt)
		{
			foreach (Rigidbody body in PlayerLoop.Live<Rigidbody>()) {
				if (!body.isKinematic) {
					body.velocity = body.velocity + (body.force / body.mass + (body.useGravity ? gravity : Vector3.zero)) * dt;
					body.transform.position = body.transform.position + body.velocity * dt;
				}
				body.force = Vector3.zero;
			}
			PlayerLoop.Collide();
		}
	}

	// A box around the object's position, axis aligned.
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 min { get { return transform.position + center - size / 2f; } }
		internal Vector3 max { get { return transform.position + center + size / 2f; } }

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool isKinematic;
		public bool useGravity = true;
		internal Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}
	}

	public class Animation : Behaviour
	{
	}

	public static class GL
	{
		public static bool wireframe;
	}
}
