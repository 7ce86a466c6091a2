using System;
using System.IO;
using UnityEngine;

// The host's part in the tests: input for a pass, then a message to the object, with what it printed.
static class Host
{
	public static string Run(GameObject gameObject, string message, Event input = null)
	{
		Event.current = input;
		GUI.changed = false;
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			gameObject.SendMessage(message);
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static Event Click(float x, float y)
	{
		return new Event { type = EventType.MouseUp, mousePosition = new Vector2(x, y) };
	}

	public static Event Key(char character)
	{
		return new Event { type = EventType.KeyDown, mousePosition = new Vector2(10, 10), character = character };
	}
}
