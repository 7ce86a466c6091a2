// Stand-in for the engine's immediate-mode GUI (namespace UnityEngine). Each control prints one line,
// its name, its rect and what it shows, and answers the Event.current that the host sets before an
// OnGUI pass. No focus, layout, skins or styles.
using System;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUISkin
	{
	}

	public class Texture
	{
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public enum EventType
	{
		MouseUp,
		KeyDown
	}

	public class Event
	{
		// Set by the host before an OnGUI pass; null when there is no input.
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
		public char character;
	}

	public static class GUI
	{
		public static GUISkin skin;
		// Tints what is drawn; its alpha makes it transparent.
		public static Color color = Color.white;
		// Turns true when a control's value changes; the host clears it before a pass.
		public static bool changed;

		public delegate void WindowFunction(int id);

		public static void Box(Rect position, GUIContent content)
		{
			Draw("Box", position, content.text);
		}

		public static void Label(Rect position, GUIContent content)
		{
			Draw("Label", position, content.text);
		}

		public static bool Button(Rect position, GUIContent content)
		{
			Draw("Button", position, content.text);
			return Clicked(position);
		}

		// imageAspect is the ratio the scale mode keeps; StretchToFill keeps none.
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect = 0)
		{
			Draw("DrawTexture", position, scaleMode + " " + color.a);
		}

		public static bool Toggle(Rect position, bool value, GUIContent content)
		{
			if (Clicked(position))
			{
				value = !value;
				changed = true;
			}
			Draw("Toggle", position, value + " " + content.text);
			return value;
		}

		public static int Toolbar(Rect position, int selected, GUIContent[] texts)
		{
			return Grid("Toolbar", position, selected, texts, texts.Length);
		}

		public static int SelectionGrid(Rect position, int selected, GUIContent[] texts, int xCount)
		{
			return Grid("SelectionGrid", position, selected, texts, xCount);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			text = Typed(position, text, maxLength);
			Draw("TextField", position, text);
			return text;
		}

		public static string PasswordField(Rect position, string password, char maskChar, int maxLength)
		{
			password = Typed(position, password, maxLength);
			Draw("PasswordField", position, new string(maskChar, password.Length));
			return password;
		}

		public static string TextArea(Rect position, string text)
		{
			text = Typed(position, text, int.MaxValue);
			Draw("TextArea", position, text);
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent title)
		{
			Draw("Window", clientRect, title.text);
			func(id);
			return clientRect;
		}

		// xCount cells a row, in rows of equal height.
		static int Grid(string control, Rect position, int selected, GUIContent[] texts, int xCount)
		{
			if (Clicked(position))
			{
				int rows = (texts.Length + xCount - 1) / xCount;
				Vector2 point = Event.current.mousePosition;
				int cell = (int)((point.y - position.y) * rows / position.height) * xCount + (int)((point.x - position.x) * xCount / position.width);
				if (cell < texts.Length && cell != selected)
				{
					selected = cell;
					changed = true;
				}
			}
			Draw(control, position, selected);
			return selected;
		}

		static string Typed(Rect position, string text, int maxLength)
		{
			Event e = Event.current;
			string typed = text;
			if (e != null && e.type == EventType.KeyDown && position.Contains(e.mousePosition))
				typed += e.character;
			if (typed.Length > maxLength)
				typed = typed.Substring(0, maxLength);
			if (typed != text)
				changed = true;
			return typed;
		}

		// A click completes on a MouseUp inside the rect.
		static bool Clicked(Rect position)
		{
			Event e = Event.current;
			return e != null && e.type == EventType.MouseUp && position.Contains(e.mousePosition);
		}

		static void Draw(string control, Rect position, object shown)
		{
			Console.WriteLine(control + " " + position + " " + shown);
		}
	}
}
