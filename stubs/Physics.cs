// Stand-in for the Unity engine's cameras, colliders, rigidbodies and ray casts: only the members
// the scripts, the host and the tests call. Nothing moves by physics.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera of an active object.</summary>
		public static Camera main
		{
			get { GameObject o = Engine.objects.Find(x => x.activeInHierarchy && x.camera != null && x.camera.enabled); return o == null ? null : o.camera; }
		}

		/// <summary>An orthographic view along +z, one unit a pixel, from the camera's position.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box of an active object (position ± size/2) that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (GameObject o in Engine.objects)
			{
				BoxCollider box = (BoxCollider)o.GetComponent(typeof(BoxCollider));
				if (box == null || !box.enabled || !o.activeInHierarchy) continue;
				float near = 0, far = hit.distance;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] centre = { o.transform.position.x, o.transform.position.y, o.transform.position.z }, size = { box.size.x, box.size.y, box.size.z };
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float low = centre[i] - size[i] / 2, high = centre[i] + size[i] / 2;
					if (direction[i] == 0)
					{
						if (origin[i] < low || origin[i] > high) near = far + 1;
						continue;
					}
					float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near <= far && (hit.collider == null || near < hit.distance)) hit = new RaycastHit { collider = box, distance = near };
			}
			return hit.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
	}

	public struct JointSpring
	{
		public float spring, damper;

		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "spring {0:G6} damper {1:G6}", spring, damper); }
	}

	public class WheelCollider : Collider
	{
		public float suspensionDistance;
		public JointSpring suspensionSpring;
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
	}
}
