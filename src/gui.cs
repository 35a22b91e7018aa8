using UnityEngine;

/// <summary>
/// Drawing helpers for the 640×960 layout: positions are given in layout units and GUI.matrix maps
/// them to the real screen.
/// </summary>
public static class gui {

	public static void SetQualityLevel()
	{
		QualitySettings.SetQualityLevel(0);
	}

	public static void setGUIScale()
	{
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / Constants.customWidth, Screen.height / Constants.customHeight, 1));
	}

	public static void DrawTexture(float x, float y, float width, float height, IMAGE_TYPE image)
	{
		GUI.DrawTexture(new Rect(x, y, width, height), Images.getTexture(image));
	}

	public static bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active)
	{
		return Button(x, y, width, height, normal, active, null, string.Empty);
	}

	/// <summary>
	/// Draws the normal image, or the active one on the frame the button is pressed.
	/// </summary>
	public static bool Button(float x, float y, float width, float height, IMAGE_TYPE normal, IMAGE_TYPE active, GUIStyle style, string text)
	{
		Rect rect = new Rect(x, y, width, height);
		bool pressed = GUI.Button(rect, text);
		GUI.DrawTexture(rect, Images.getTexture(pressed ? active : normal));
		return pressed;
	}

	public static void Label(float x, float y, float width, float height, string text, int fontSize)
	{
		Label(x, y, width, height, text, fontSize, Color.white);
	}

	public static void Label(float x, float y, float width, float height, string text, int fontSize, Color color)
	{
		GUIStyle style = new GUIStyle();
		style.fontSize = fontSize;
		style.normal.textColor = color;
		GUI.Label(new Rect(x, y, width, height), text, style);
	}
}
