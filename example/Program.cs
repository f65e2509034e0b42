// The host loop: registers the levels, loads MainScreen and runs one typed command a line, as the
// engine and a player would (frames, keys, touches), printing the engine's log as it goes.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads standard input one line at a time; the first word of each line picks a command and the
/// rest are its arguments.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Levels must be registered before the first Load, which builds MainScreen from the table.
		Levels.Register();
		Engine.Load("MainScreen");
		string line;
		// Stops at the end of input, or once the engine reports a quit, which Engine.Run also
		// checks between frames.
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length > 0)
				Run(w);
		}
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			// S is turned into whole fixed steps, S divided by Time.fixedStep and rounded, so a
			// partial frame never runs.
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			// A key press spans two frames: the first sees the key go down and the second sees it
			// go up, since every frame clears the down and up sets.
			case "key": Engine.KeyDown(w[1]); Engine.Frame(); Engine.KeyUp(w[1]); Engine.Frame(); break;
			// hold and release split that pair, so the key stays held across later commands.
			case "hold": Engine.KeyDown(w[1]); break;
			case "release": Engine.KeyUp(w[1]); break;
			// Like key, but with the touch: the press shows in the first frame and the lift in the
			// second.
			case "tap": Press(w[1]); Engine.Frame(); Engine.TouchUp(); Engine.Frame(); break;
			case "press": Press(w[1]); break;
			case "lift": Engine.TouchUp(); break;
			case "send": Send(w); break;
			case "load": Engine.Load(w[1]); break;
			case "show": Show(w.Length > 1 ? string.Join(" ", w.Skip(1)) : null); break;
			case "prefs":
				// Only saved keys are printed, each read as an int.
				foreach (string key in new[] { "audio", "vibrate", "distance", "high" }.Where(PlayerPrefs.HasKey))
					Console.WriteLine(key + " = " + PlayerPrefs.GetInt(key));
				break;
			default: Console.WriteLine("commands: wait S, key K, hold K, release K, tap NAME, press NAME, lift, send NAME MESSAGE [VALUE], load LEVEL, show [NAME], prefs"); break;
		}
	}

	// A touch on the centre of a GUI object.
	static void Press(string name)
	{
		// Converts the object's viewport position to pixels. HitTest divides by the screen size
		// again, so the touch lands on the object's centre.
		GameObject g = GameObject.Find(name);
		if (g == null)
			Console.WriteLine(name + " is not active here");
		else
			Engine.TouchDown(new Vector3(g.transform.position.x * Screen.width, g.transform.position.y * Screen.height, 0));
	}

	// What a UI button's click does: a message to an object by name.
	static void Send(string[] w)
	{
		GameObject g = GameObject.Find(w[1]);
		if (g == null)
		{
			Console.WriteLine(w[1] + " is not active here");
			return;
		}
		object value = null;
		// The value is tried as an int, then a float, then a bool, and is otherwise kept as text:
		// 3 gives int 3, 0.5 a float, true a bool.
		if (w.Length > 3)
			value = int.TryParse(w[3], out int i) ? i : float.TryParse(w[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f
				: bool.TryParse(w[3], out bool b) ? b : (object)w[3];
		// Without a fourth word, the value sent is null.
		g.SendMessage(w[2], value);
	}

	static void Show(string name)
	{
		if (name != null)
		{
			GameObject g = GameObject.Find(name);
			if (g == null)
				Console.WriteLine(name + " is not active here");
			else
				Console.WriteLine(name + ": active, position " + g.transform.position + ", scale " + g.transform.localScale
					+ (g.guiTexture ? ", colour " + g.guiTexture.color : g.renderer ? ", colour " + g.renderer.material.color : ""));
			return;
		}
		// With no name, it prints the level, then every GUIText's text, then a count of objects
		// for each tag other than Untagged, then the player's position.
		Console.WriteLine("level " + Application.loadedLevelName);
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType(typeof(GUIText)))
			Console.WriteLine(t.name + ": " + t.text);
		foreach (var tag in UnityEngine.Object.FindObjectsOfType(typeof(Transform)).GroupBy(t => ((Transform)t).tag).Where(t => t.Key != "Untagged"))
			Console.WriteLine(tag.Key + ": " + tag.Count());
		GameObject player = GameObject.FindGameObjectWithTag("player");
		Console.WriteLine("player: " + (player ? player.transform.position.ToString() : "none"));
	}
}
