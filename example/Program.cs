// The host's part: builds a scene of the game, then plays the device, one command a line from
// standard input, with frames of 0.02 s paced to real time.
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = "menu1", prefs = "prefs.txt";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--seed")
				UnityEngine.Random.seed = int.Parse(args[++i]);
			else if (args[i] == "--prefs")
				prefs = args[++i];
			else if (args[i] == "--screen")
			{
				var size = args[++i].Split('x');
				Engine.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
			}
			else
				scene = args[i];
		}
		Engine.UsePrefs(prefs);
		Engine.BuildScene = Scenes.Build;
		Engine.LoadLevel(scene);
		var clock = Stopwatch.StartNew();
		long frames = 0;
		Action frame = () =>
		{
			long due = frames++ * 20 - clock.ElapsedMilliseconds;
			if (due > 0)
				System.Threading.Thread.Sleep((int)due);
			Engine.Frame();
		};
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			// Points are screen pixels from the top left, as the GUI rects that "look" lists.
			Func<int, float> x = k => float.Parse(w[k]), y = k => Screen.height - float.Parse(w[k]);
			switch (w[0])
			{
				case "quit": return 0;
				case "wait":
					for (int n = (int)Math.Round(float.Parse(w[1]) / 0.02f); n > 0 && !Engine.QuitRequested; n--)
						frame();
					continue;
				case "click": Input.HostClick(x(1), y(2)); break;
				case "hold": Input.HostHold(x(1), y(2)); break;
				case "release": Input.HostRelease(); break;
				case "touch":
					// Each finger is PHASE X Y FINGER, all in the same frame; the last finger's id may be left out.
					for (int k = 1; k + 2 < w.Length; k += 4)
						Input.HostTouch(Enum.Parse<TouchPhase>(w[k], true), x(k + 1), y(k + 2), k + 3 < w.Length ? int.Parse(w[k + 3]) : 0);
					break;
				case "key": Input.HostKey(Enum.Parse<KeyCode>(w[1], true)); break;
				case "tilt": Input.HostTilt(x(1)); break;
				case "send":
					// The object's path may hold spaces ("Main Camera/minuslife"); the method and its int come last.
					int value, last = int.TryParse(w[w.Length - 1], out value) ? w.Length - 2 : w.Length - 1;
					string path = string.Join(" ", w.Skip(1).Take(last - 1));
					var target = GameObject.Find(path);
					if (target == null)
						Console.WriteLine("no active object " + path);
					else if (last < w.Length - 1)
						target.SendMessage(w[last], value);
					else
						target.SendMessage(w[last]);
					continue;
				case "look": Look(); continue;
				default: Console.WriteLine("unknown command: " + w[0]); continue;
			}
			frame();
		}
		return 0;
	}

	/// <summary>The loaded level, each active object (with its renderer's colour), and the GUI drawn in the last frame.</summary>
	static void Look()
	{
		Console.WriteLine("level " + Application.loadedLevelName + " at " + Time.time.ToString("0.00") + " s");
		foreach (var go in Engine.SceneObjects().Where(g => g.activeInHierarchy))
		{
			var sprite = go.GetComponent<SpriteRenderer>();
			var mesh = go.GetComponent<MeshRenderer>();
			var animator = go.GetComponent<Animator>();
			var text = go.GetComponent<GUIText>();
			Console.WriteLine("  " + Engine.PathOf(go) + " " + go.transform.position
				+ (sprite != null && sprite.sprite != null ? " sprite " + sprite.sprite.name : "")
				+ (sprite != null ? " color " + (Color32)sprite.color : mesh != null ? " color " + (Color32)mesh.materials[0].color : "")
				+ (text != null && text.text != "" ? " text \"" + text.text + "\"" : "")
				+ (animator != null && animator.values.Count > 0 ? " animator " + string.Join(" ", animator.values.Select(v => v.Key + "=" + v.Value)) + " speed " + animator.speed : ""));
		}
		foreach (var drawn in GUI.LastDrawn)
			Console.WriteLine("  gui " + drawn);
	}
}
