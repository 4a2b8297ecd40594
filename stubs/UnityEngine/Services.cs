// Stand-in of the Unity engine (not the engine itself): time, screen, saved values, levels, the log,
// the device's input, the immediate-mode GUI, the social platform hook and the Java bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 480;
		public static int height { get; internal set; } = 800;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Saved values, kept in a file that the host names so they survive a restart.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		internal static void Use(string path)
		{
			file = path;
			ints.Clear();
			if (path != null && File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
					ints[line[0]] = int.Parse(line[1]);
		}

		public static int GetInt(string key) { return ints.TryGetValue(key, out var v) ? v : 0; }

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			if (file != null)
				File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static bool runInBackground;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.pendingLevel = name;
			return Engine.pendingAsync = new AsyncOperation();
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Print("quit");
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape = 27 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public int fingerId { get; set; }
	}

	/// <summary>The device's input for the frame; the host sets it for the coming frame.</summary>
	public static class Input
	{
		static readonly List<Touch> nextTouches = new List<Touch>();
		static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static Touch[] frameTouches = new Touch[0];
		static HashSet<KeyCode> frameKeys = new HashSet<KeyCode>();
		static bool nextClick, nextPress, held;
		internal static bool clicked, pressed;

		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get; private set; }
		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }
		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch GetTouch(int index) { return frameTouches[index]; }
		public static bool GetKeyDown(KeyCode key) { return frameKeys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		internal static bool mouseHeld { get { return held || clicked; } }

		/// <summary>A tap at a screen point (pixels from the bottom left): the mouse goes down and up.</summary>
		public static void HostClick(float x, float y) { mousePosition = new Vector3(x, y); nextClick = nextPress = true; }
		public static void HostHold(float x, float y) { mousePosition = new Vector3(x, y); nextPress = !held; held = true; }
		public static void HostRelease() { held = false; }
		public static void HostTouch(TouchPhase phase, float x, float y, int finger) { nextTouches.Add(new Touch { phase = phase, position = new Vector2(x, y), fingerId = finger }); }
		public static void HostKey(KeyCode key) { nextKeys.Add(key); }
		public static void HostTilt(float x) { acceleration = new Vector3(x, 0, 0); }

		internal static void BeginFrame()
		{
			frameTouches = nextTouches.ToArray();
			frameKeys = new HashSet<KeyCode>(nextKeys);
			clicked = nextClick;
			pressed = nextPress;
			nextTouches.Clear();
			nextKeys.Clear();
			nextClick = nextPress = false;
		}

		internal static void Clear(bool all)
		{
			frameTouches = new Touch[0];
			frameKeys.Clear();
			clicked = pressed = false;
			if (all)
			{
				held = false;
				acceleration = Vector3.zero;
				nextTouches.Clear();
				nextKeys.Clear();
				nextClick = nextPress = false;
			}
		}
	}

	public class GUIStyleState
	{
		Color color;
		internal bool colorSet;

		public Color textColor { get { return color; } set { color = value; colorSet = true; } }
	}

	/// <summary>A style's art is a placeholder: its name, and the text colour that a script set.</summary>
	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;

		public override string ToString() { return "style " + name + (normal.colorSet ? " color " + (Color32)normal.textColor : ""); }
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle { name = "button" };
	}

	/// <summary>The GUI event that OnGUI handles: here one pass a frame, the repaint, that also takes the input.</summary>
	public sealed class Event
	{
		public static Event current { get; } = new Event();
		public EventType type { get { return EventType.Repaint; } }
	}

	public enum EventType { Repaint }

	/// <summary>
	/// Drawn once a frame. A button is true in the frame of a click inside its rect (top-left
	/// origin), and the first control drawn that holds the point takes the click.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		static List<string> drawing = new List<string>();
		static bool taken;

		/// <summary>What was drawn in the last frame: kind, rect, text and style.</summary>
		public static IReadOnlyList<string> LastDrawn { get; private set; } = new List<string>();

		internal static void BeginFrame()
		{
			LastDrawn = drawing = new List<string>();
			taken = false;
		}

		static Vector2 Point { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

		static bool Take(Rect rect)
		{
			if (taken || !rect.Contains(Point))
				return false;
			taken = true;
			return true;
		}

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawing.Add("button " + position + " \"" + text + "\" " + style);
			return Input.clicked && Take(position);
		}

		/// <summary>True in every frame that the mouse is held down on it.</summary>
		public static bool RepeatButton(Rect position, string text) { return RepeatButton(position, text, skin.button); }

		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			drawing.Add("repeat button " + position + " \"" + text + "\" " + style);
			if (!Input.mouseHeld || !position.Contains(Point))
				return false;
			if (Input.clicked)
				Take(position);
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawing.Add("texture " + position + " " + (image == null ? "(none)" : image.name));
		}
	}

	/// <summary>Every call is passed to the active platform.</summary>
	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new NoPlatform();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }

		/// <summary>The platform before any is activated: nothing signs in and nothing is kept.</summary>
		class NoPlatform : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser { get { return this; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
			public void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
			public void ReportProgress(string id, double progress, Action<bool> callback) { callback(false); }
			public void ShowLeaderboardUI() { Engine.Print("leaderboard: not signed in"); }
		}
	}

	/// <summary>The bridge to the phone's Java code: here it calls the C# object that stands behind it.</summary>
	public class AndroidJavaObject
	{
		readonly object target;

		public AndroidJavaObject(object target) { this.target = target; }

		public void Call(string methodName, params object[] args)
		{
			target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}
