// The example host: starts in the main menu and reads the player's commands from standard input,
// one a line, running frames on the engine's stand-in. The effect lines print as they happen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		try
		{
			Scenes.MainMenu();
			string line;
			while((line = Console.ReadLine()) != null)
				Command(line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries));
			return 0;
		}
		catch(Exception e)
		{
			// A script's exception ends the program, as it would stop the game.
			Console.WriteLine(e);
			return 1;
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Command(string[] words)
	{
		string arg = words.Length > 1 ? words[1].Trim() : "";
		string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(words.Length > 0 ? words[0] : "")
		{
			case "":
				break;
			case "menu":
				Scenes.MainMenu();
				break;
			case "level" when int.TryParse(arg, out int level) && level >= 0 && level <= 10:
				Scenes.Level(level);
				break;
			case "tap" when GameObject.Find(arg) != null:
				Engine.Tap(GameObject.Find(arg));
				Engine.Step();
				break;
			case "stick" when xy.Length == 2:
				Engine.Axis("Horizontal", Math.Clamp(Number(xy[0]), -1, 1));
				Engine.Axis("Vertical", Math.Clamp(Number(xy[1]), -1, 1));
				break;
			case "key" when Enum.TryParse(arg, out KeyCode key):
				Engine.Key(key);
				Engine.Step();
				break;
			case "jump":
				Engine.Button("Jump");
				Engine.Step();
				break;
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				Engine.Run(seconds);
				break;
			case "show" when Engine.Objects.Any(o => o.name == arg):
				Console.WriteLine(Describe(Engine.Objects.First(o => o.name == arg)));
				break;
			case "prefs":
				foreach(var pref in PlayerPrefs.values.OrderBy(p => p.Key))
					Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			default:
				Console.WriteLine("? " + string.Join(" ", words) + " (commands: menu, level N, tap NAME, stick X Y, key NAME, jump, wait S, show NAME, prefs)");
				break;
		}
	}

	static string Describe(GameObject o)
	{
		string line = o.name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + o.transform.position + ", scale " + o.transform.localScale;
		if(o.GetComponent<TextMesh>() != null)
			line += ", text \"" + o.GetComponent<TextMesh>().text + "\"";
		if(o.animation != null)
			line += ", clip " + (o.animation.clip ?? "none");
		foreach(Behaviour b in o.components.OfType<Behaviour>())
			line += ", " + b.GetType().Name + (b.enabled ? " on" : " off");
		return line;
	}
}
