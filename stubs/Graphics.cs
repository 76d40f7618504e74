// Stand-in for the Unity engine's immediate drawing (GUI, Graphics, GUIUtility, Event) and its
// textures and materials: nothing is rendered; each draw of the frame is kept for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float v; floats.TryGetValue(property, out v); return v; }
	}

	public class Draw
	{
		public Texture2D texture;
		public Rect rect;
		public float rotation;
		public Material material;
	}

	public static class GUI
	{
		/// <summary>What the last frame's OnGUI calls drew.</summary>
		public static readonly List<Draw> draws = new List<Draw>();
		public static Matrix4x4 matrix;
		public static Color color = Color.white;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			draws.Add(new Draw { texture = image, rect = position, rotation = matrix.rotation });
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture2D texture, Material mat)
		{
			GUI.draws.Add(new Draw { texture = texture, rect = screenRect, rotation = GUI.matrix.rotation, material = mat });
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { rotation = GUI.matrix.rotation + angle };
		}
	}

	public enum EventType { Repaint }

	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type;
	}
}
