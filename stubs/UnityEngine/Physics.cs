// Stand-in for Unity's Camera, Ray, RaycastHit and Physics: only the members that the scripts, the
// example and the tests call, doing their work for real on the loaded scene.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// A fixed screen of 800 by 600 pixels and a vertical field of view of 90 degrees, so a
		// point 300 pixels from the centre lies one unit aside per unit ahead.
		internal const float width = 800;
		internal const float height = 600;
		internal const float fieldOfView = 90;

		/// <summary>
		/// The first camera of an active object, or null.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in PlayerLoop.scene)
				{
					Camera camera = (Camera) gameObject.GetComponent(typeof(Camera));
					if (camera != null && gameObject.active)
						return camera;
				}
				return null;
			}
		}

		/// <summary>
		/// A ray from the camera through a screen point, in pixels from the bottom left.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float focal = height / 2 / (float) Math.Tan(fieldOfView / 2 * Math.PI / 180);
			Vector3 direction = new Vector3((position.x - width / 2) / focal, (position.y - height / 2) / focal, 1);
			return new Ray(transform.position, transform.rotation * direction);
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
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// Finds the nearest collider of an active object that the ray enters within distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject gameObject in PlayerLoop.scene)
			{
				Collider collider = (Collider) gameObject.GetComponent(typeof(Collider));
				if (collider == null || !gameObject.active)
					continue;
				Vector3 toOrigin = ray.origin - collider.transform.position;
				float along = Vector3.Dot(toOrigin, ray.direction);
				float square = along * along - Vector3.Dot(toOrigin, toOrigin) + Collider.radius * Collider.radius;
				if (square < 0)
					continue;
				float enter = -along - (float) Math.Sqrt(square);
				if (enter >= 0 && enter <= distance)
				{
					distance = enter;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
