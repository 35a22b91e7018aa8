// Stand-in for Unity's camera, renderer, textures, audio and Resources. Nothing is drawn or heard:
// the camera maps points for an orthographic projection, Resources finds files under the output's
// Resources/ folder, and an AudioSource prints what it plays.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
		// The stand-in keeps the main texture's offset and scale whatever the property name.
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Component
	{
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public Matrix4x4 projectionMatrix = Matrix4x4.Ortho(-5f * Screen.width / Screen.height, 5f * Screen.width / Screen.height, -5, 5, 0.3f, 1000f);

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// Screen points are in pixels from the bottom left; z is the distance from the camera.
		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 view = point - transform.position;
			float x = projectionMatrix.m00 * view.x + projectionMatrix.m03, y = projectionMatrix.m11 * view.y + projectionMatrix.m13;
			return new Vector3((x + 1) / 2 * Screen.width, (y + 1) / 2 * Screen.height, view.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float x = (point.x / Screen.width * 2 - 1 - projectionMatrix.m03) / projectionMatrix.m00;
			float y = (point.y / Screen.height * 2 - 1 - projectionMatrix.m13) / projectionMatrix.m11;
			return transform.position + new Vector3(x, y, point.z);
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public void Play() { Engine.Log("sound: " + clip.name + (loop ? " (loop)" : "")); }
	}

	public static class AudioListener
	{
		static float level = 1;
		public static float volume
		{
			get { return level; }
			set
			{
				if (value != level) Engine.Log(value == 0 ? "sound off" : "sound on");
				level = value;
			}
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".png")) return new Texture2D { name = name };
			if (File.Exists(file + ".wav")) return new AudioClip { name = name };
			return null;
		}

		public static void UnloadUnusedAssets() { }
	}
}
