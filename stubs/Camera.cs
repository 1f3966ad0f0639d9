// Stand-in for Unity's Camera: a plain orthographic camera looking along +z.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The first live camera tagged "MainCamera".</summary>
		public static Camera main => Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
			.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		float UnitsPerPixel => orthographicSize / (Screen.height / 2f);

		/// <summary>
		/// Camera rotation is ignored in this stub, unlike Unity, which maps points through the
		/// camera's rotation.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
			transform.position.x + (p.x - Screen.width / 2f) * UnitsPerPixel,
			transform.position.y + (p.y - Screen.height / 2f) * UnitsPerPixel,
			transform.position.z + p.z);

		public Vector3 WorldToScreenPoint(Vector3 w) => new Vector3(
			(w.x - transform.position.x) / UnitsPerPixel + Screen.width / 2f,
			(w.y - transform.position.y) / UnitsPerPixel + Screen.height / 2f,
			w.z - transform.position.z);

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward);
	}
}
