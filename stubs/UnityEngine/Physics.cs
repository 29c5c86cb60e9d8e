// Stand-in for the Unity engine (Unity 4 API): physics is not rebuilt. Bodies, wheels and joints hold the
// values the scripts set and the host reads or sets (a wheel's rpm); collisions are made by the host and
// sent with GameObject.SendMessage("OnCollisionEnter", collision). Raycasts and cameras are plain geometry.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public class ConfigurableJoint : Component { }

	public class Rigidbody : Component
	{
		private bool sleeping;
		public Vector3 centerOfMass, velocity;
		public float drag;

		public void Sleep () { sleeping = true; }
		public bool IsSleeping () { return sleeping; }
	}

	public struct ContactPoint
	{
		public Collider otherCollider;

		public ContactPoint (Collider otherCollider) { this.otherCollider = otherCollider; }
	}

	public class Collision
	{
		public ContactPoint[] contacts;

		public Collision (params Collider[] others) { contacts = others.Select(other => new ContactPoint(other)).ToArray(); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		// The nearest collider whose position lies within half a unit of the ray, no further than maxDistance along it.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			var hits = from Collider collider in Object.FindObjectsOfType(typeof(Collider))
				let along = Vector3.Dot(collider.transform.position - ray.origin, ray.direction)
				where along >= 0 && along <= maxDistance && (collider.transform.position - (ray.origin + ray.direction * along)).magnitude <= 0.5f
				orderby along
				select collider;
			var hit = hits.FirstOrDefault();
			if (hit == null)
				return false;
			hitInfo.transform = hit.transform;
			return true;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	// An orthographic camera looking along its transform's forward; orthographicSize is half the screen's height in world units.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The first enabled camera tagged "MainCamera".
		public static Camera main { get { return (Camera) Object.FindObjectsOfType(typeof(Camera)).FirstOrDefault(c => ((Camera) c).enabled && ((Camera) c).tag == "MainCamera"); } }

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			var unitsPerPixel = 2 * orthographicSize / Screen.height;
			return transform.position + transform.right * ((position.x - Screen.width / 2f) * unitsPerPixel) + transform.up * ((position.y - Screen.height / 2f) * unitsPerPixel) + transform.forward * position.z;
		}

		public Ray ScreenPointToRay (Vector3 position) { return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.forward); }
	}
}
