// The start: a console host doing the engine's part. It loads the main menu scene, sends the window's
// focus, runs frames and reads the player's input, one command a line:
//   click NAME       click the scene object of that name
//   button TEXT      click the GUI button drawn with that text (the text as it is, spaces kept)
//   at X Y           click the screen at that GUI point (pixels from the top left), e.g. a bar
//   key KEY          press a key (Return, Escape, P, ...)
//   type TEXT        type text into the focused field
//   wait SECONDS     let game time pass
//   quit
// After each command it prints the loaded level and the texts on the screen (the GUI's, the message
// bar's among them, then the scene's text objects).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// The game reads its data files (WS_content.xml, Credits.ws, Resources) from the working directory.
		System.IO.Directory.SetCurrentDirectory(AppContext.BaseDirectory);
		Scenes.Register();
		Debug.echo = Environment.GetEnvironmentVariable("GAME_LOG") == "1";
		Host.Load("MainMenu");
		Host.Focus(true);
		Host.Wait(1f);
		Show();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
		{
			line = line.TrimEnd('\r', '\n');
			if (line.Trim() == "" || line.StartsWith("#")) continue;
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line.Trim() : line.Substring(0, sp);
			string raw = sp < 0 ? "" : line.Substring(sp + 1);
			string arg = raw.Trim();
			switch (cmd)
			{
				case "click":
					GameObject go = GameObject.Find(arg);
					if (go == null) { Console.WriteLine("no object " + arg); continue; }
					Host.Click(go);
					break;
				case "button":
					if (!Host.ClickButton(raw)) { Console.WriteLine("no button " + raw); continue; }
					break;
				case "at":
					string[] xy = arg.Split(' ');
					Host.ClickScreen(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
					break;
				case "key":
					KeyCode k;
					if (!Enum.TryParse(arg, true, out k)) { Console.WriteLine("no key " + arg); continue; }
					Host.PressKey(k);
					break;
				case "type": Host.Type(arg); break;
				case "wait": Host.Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "quit": return;
				default: Console.WriteLine("commands: click NAME, button TEXT, at X Y, key KEY, type TEXT, wait SECONDS, quit"); continue;
			}
			Host.Wait(0.5f);
			Show();
		}
		if (Host.Quitting) Console.WriteLine("The game quit.");
	}

	static void Show()
	{
		Console.WriteLine("== level: " + Application.loadedLevelName);
		foreach (GUIDrawn d in Host.Drawn.Where(d => d.text != ""))
			Console.WriteLine((d.isButton ? "  [" + d.text + "]" : "  " + d.text));
		foreach (string t in Host.Texts().Skip(Host.Drawn.Count(d => d.text != "")))
			Console.WriteLine("  " + t);
	}
}
