/*
 * Starts the headless player from command-line options. It then registers prefabs and scenes,
 * loads the first scene, and reads standard input line by line until input ends or the game asks
 * to quit. Each line is split into words plus the rest of the text after the first word, and Run
 * dispatches on that first word. Input commands queue an event and then step frames through
 * EngineHost so the result shows up. The inspection commands print controls, scene objects or log
 * entries in a fixed invariant-culture format.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// The host's start: sets up the player (platform, language, screen), registers the prefabs and scenes,
// loads the first scene and then runs the commands read from standard input, one a line.
static class Program
{
	static int Main(string[] args)
	{
		string scene = "Menu";
		RuntimePlatform platform = RuntimePlatform.Android;
		SystemLanguage language = SystemLanguage.English;
		int width = 1080, height = 1920;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				// args[++i] takes the next argument as the value. Enum.Parse throws on a name the
				// enum does not have.
				case "--platform": platform = Enum.Parse<RuntimePlatform>(args[++i]); break;
				case "--language": language = Enum.Parse<SystemLanguage>(args[++i]); break;
				case "--screen":
					// "--screen 720x1280" gives width 720 and height 1280.
					string[] size = args[++i].Split('x');
					width = int.Parse(size[0]);
					height = int.Parse(size[1]);
					break;
				// Any other argument is taken as the scene name, and the last one wins.
				default: scene = args[i]; break;
			}
		}
		EngineHost.ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
		// The second argument is true for platforms whose name ends in "Editor", such as
		// WindowsEditor.
		EngineHost.SetPlatform(platform, platform.ToString().EndsWith("Editor"));
		EngineHost.SetLanguage(language);
		EngineHost.SetScreen(width, height, 320);
		// Both registrations come before LoadScene, because the Level_01 builder loads the
		// PlayerShot prefab while the scene is being built.
		Prefabs.Register();
		Scenes.Register();
		// Subscribed before the first LoadScene so that the starting scene is printed as well.
		EngineHost.SceneLoaded += name => Console.WriteLine("scene: " + name);
		EngineHost.LoadScene(scene);

		string line;
		while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// Blank entries are dropped, so "click  Play game" gives the words click, Play and
			// game, and the rest "Play game".
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
			{
				Run(words, line.Trim().Substring(words[0].Length).Trim());
			}
		}
		if (EngineHost.QuitRequested)
		{
			Console.WriteLine("quit");
		}
		return 0;
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// An optional count that defaults to 1 when the word is absent.
	/// </summary>
	static int Count(string[] words, int index)
	{
		return words.Length > index ? int.Parse(words[index]) : 1;
	}

	static void Run(string[] words, string rest)
	{
		switch (words[0])
		{
			case "frames":
				EngineHost.Step(int.Parse(words[1]));
				break;
			case "click":
				// Picks the first enabled control whose text or texture name contains the rest; a
				// null text or texture counts as empty. An empty rest matches the first enabled
				// control.
				GuiControl control = EngineHost.Controls.FirstOrDefault(c => c.Enabled && ((c.Text ?? string.Empty).Contains(rest) || (c.Texture ?? string.Empty).Contains(rest)));
				if (control == null)
				{
					Console.WriteLine("no control: " + rest);
					break;
				}
				Console.WriteLine("click: " + Describe(control));
				EngineHost.QueueClick(control.Rect.center);
				Frame();
				break;
			case "clickat":
				EngineHost.QueueClick(new Vector2(Number(words[1]), Number(words[2])));
				Frame();
				break;
			case "touch":
				int frames = Count(words, 3);
				// The y value is flipped against Screen.height: on a 1920-high screen, "touch 540
				// 100" touches at y 1820.
				Vector2 point = new Vector2(Number(words[1]), Screen.height - Number(words[2]));
				for (int i = 0; i < frames; i++)
				{
					// Three frames give Began, Stationary and Ended. One frame gives only Began.
					TouchPhase phase = i == 0 ? TouchPhase.Began : (i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary);
					EngineHost.QueueTouches(new Touch { position = point, phase = phase });
					EngineHost.Step();
				}
				break;
			case "drag":
				int steps = Count(words, 3);
				// "drag 300 0 3" moves the finger by (100, 0) on each of three frames, starting
				// from the screen centre, so it ends 300 units to the right.
				Vector2 delta = new Vector2(Number(words[1]) / steps, Number(words[2]) / steps);
				Vector2 finger = new Vector2(Screen.width / 2, Screen.height / 2);
				for (int i = 0; i < steps; i++)
				{
					finger += delta;
					EngineHost.QueueTouches(new Touch { position = finger, deltaPosition = delta, phase = TouchPhase.Moved });
					EngineHost.Step();
				}
				break;
			case "key":
				EngineHost.QueueKeyDown(Enum.Parse<KeyCode>(words[1]));
				Frame();
				break;
			case "axis":
				EngineHost.SetAxis(words[1], Number(words[2]));
				break;
			case "button":
				EngineHost.QueueButtonDown(words[1]);
				Frame();
				break;
			case "screen":
				foreach (GuiControl c in EngineHost.Controls)
				{
					Console.WriteLine(Describe(c));
				}
				break;
			case "objects":
				foreach (GameObject go in EngineHost.SceneObjects)
				{
					Vector3 p = go.transform.position;
					// Lists every component except the Transform, by type name.
					string scripts = string.Join(",", go.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name));
					SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
					string look = sprite != null && sprite.sprite != null ? " sprite=" + sprite.sprite.name : string.Empty;
					Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} [{1}] ({2:0.##}, {3:0.##}) {4}{5}", go.name, go.tag, p.x, p.y, scripts, look));
				}
				break;
			case "log":
				foreach (string entry in EngineHost.TakeLog())
				{
					Console.WriteLine(entry);
				}
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	// One frame takes the input, the next one shows what it did (a new scene drawn, a button's answer).
	static void Frame()
	{
		EngineHost.Step();
		if (!EngineHost.QuitRequested)
		{
			EngineHost.Step();
		}
	}

	static string Describe(GuiControl c)
	{
		// Prints kind, text, texture, the rounded rect and " disabled" for disabled controls, the
		// same format the click command echoes.
		return string.Format(CultureInfo.InvariantCulture, "{0} \"{1}\" [{2}] ({3:0}, {4:0}, {5:0}, {6:0}){7}", c.Kind, c.Text, c.Texture, c.Rect.x, c.Rect.y, c.Rect.width, c.Rect.height, c.Enabled ? string.Empty : " disabled");
	}
}
