// Stand-in for Unity's immediate-mode GUI: nothing is drawn; each call is recorded in Engine.Drawn,
// and a button answers true when this frame's tap, mapped through GUI.matrix, falls in its rect.
using System;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static bool enabled = true;
		public static int depth;
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static Vector2? tap;

		static void Record(string kind, string name, Rect rect)
		{
			Engine.Drawn.Add(new Drawn { kind = kind, name = name, rect = rect, enabled = enabled });
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null) throw new ArgumentNullException("image");
			Record("texture", image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style) { Record("label", text, position); }

		// The first button hit takes the tap, as a used event is gone for the controls after it.
		public static bool Button(Rect position, string text)
		{
			Record("button", text, position);
			if (!enabled || tap == null) return false;
			Vector2 point = new Vector2((tap.Value.x - matrix.m03) / matrix.m00, (tap.Value.y - matrix.m13) / matrix.m11);
			if (!position.Contains(point)) return false;
			tap = null;
			return true;
		}
	}
}
