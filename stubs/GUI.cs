// Stand-in for Unity's immediate-mode GUI: DrawTexture and Button record what is drawn (rect on
// screen after GUI.matrix, texture name) and a Button answers the host's click of that frame.
namespace UnityEngine
{
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();

		/// <summary>The rect on screen: GUI rects run from the top-left and pass through the matrix.</summary>
		static Rect OnScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		static Rect Record(Rect position, Texture image)
		{
			Rect r = OnScreen(position);
			Host.Drawn.Add((r, image?.name));
			return r;
		}

		public static void DrawTexture(Rect position, Texture image) => Record(position, image);

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, (Texture)null, style);
		public static bool Button(Rect position, Texture image, GUIStyle style) =>
			Record(position, image).Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && Input.mouseDown;
	}

	public class GUIStyle
	{
		public static GUIStyle none => new GUIStyle();
		/// <summary>A style named by a string, as Unity allows.</summary>
		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}

	public class GUISkin : Object { }

	/// <summary>Legacy GUI element: a texture placed by pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}
}
