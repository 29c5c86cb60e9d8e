// Stand-in for the Unity engine (Unity 4 API): the immediate-mode GUI. Nothing is drawn: every call is
// recorded in GUI.calls for the frame (kind, rect on screen, texture name or text, rotation in force),
// which is how the host looks at the screen. A button is clicked when mouse button 0 goes up inside it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public Font font;
		public FontStyle fontStyle;
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
	}

	public struct GUICall
	{
		public string kind, content;
		public Rect rect;
		public float rotation;

		public override string ToString () { return string.Format("{0} {1} '{2}'{3}", kind, rect, content, rotation != 0 ? " rotated " + rotation.ToString("F1") : ""); }
	}

	public static class GUI
	{
		public static readonly List<GUICall> calls = new List<GUICall>();
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		internal static bool clickUsed;
		private static readonly Stack<Vector2> groups = new Stack<Vector2>();

		private static Vector2 Offset { get { return groups.Count > 0 ? groups.Peek() : Vector2.zero; } }

		private static Rect Record (string kind, Rect position, string content)
		{
			var onScreen = new Rect(position.x + Offset.x, position.y + Offset.y, position.width, position.height);
			calls.Add(new GUICall { kind = kind, rect = onScreen, content = content, rotation = matrix.rotation });
			return onScreen;
		}

		private static string Name (Object asset) { return asset != null ? asset.name : "null"; }

		public static void DrawTexture (Rect position, Texture image) { Record("DrawTexture", position, Name(image)); }
		public static void Label (Rect position, Texture image) { Record("Label", position, Name(image)); }
		public static void Label (Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void Box (Rect position, string text, GUIStyle style) { Record("Box", position, text); }

		// A button without text is known by its style's normal background. As in Unity, the first button
		// that takes the click uses it up: the next ones drawn in that frame are not clicked.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			var onScreen = Record("Button", position, text != "" ? text : Name(style.normal.background));
			if (clickUsed || !Input.GetMouseButtonUp(0) || !onScreen.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
				return false;
			clickUsed = true;
			return true;
		}

		public static void BeginGroup (Rect position) { groups.Push(Offset + new Vector2(position.x, position.y)); }
		public static void EndGroup () { groups.Pop(); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { rotation = GUI.matrix.rotation + angle, pivot = pivotPoint };
		}
	}
}
