// Plain stand-in of the Unity engine: the host side (scenes, assets, frames, input queue, log) and the player loop; Application, Time, Screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GuiControl
	{
		public string Kind;      // "Label", "Button", "Box", "Texture", "TextField", "Slider", "Window", "ScrollView"
		public Rect Rect;        // on the screen (GUI coordinates, after scroll view / window offsets)
		public string Text;      // the string shown, or null
		public string Texture;   // the texture's name, or null
		public bool Enabled;     // GUI.enabled when drawn
	}

	public static class EngineHost
	{
		/// <summary>
		/// Every frame moves on by this fixed 0.02 seconds, times timeScale, while Unity's frame
		/// time follows the real frame rate.
		/// </summary>
		public const float FrameTime = 0.02f;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<(Object target, string method, double due)> timers = new List<(Object, string, double)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<string> log = new List<string>();
		static List<GuiControl> controls = new List<GuiControl>();
		static bool assetMode, unloading;
		static string pendingScene;
		static double fixedDebt;
		static Vector2? queuedClick;
		internal static int holdAwake;

		public static string ResourcesFolder { get; set; }
		public static string CurrentScene { get; private set; }
		public static event Action<string> SceneLoaded;
		public static bool QuitRequested { get; internal set; }
		public static IReadOnlyList<GuiControl> Controls { get { return controls; } }
		public static IEnumerable<GameObject> SceneObjects { get { return objects.Where(g => !g.destroyed).ToArray(); } }

		public static void SetPlatform(RuntimePlatform platform, bool isEditor)
		{
			Application.platform = platform;
			Application.isEditor = isEditor;
		}
		public static void SetLanguage(SystemLanguage language) { Application.systemLanguage = language; }
		public static void SetScreen(int width, int height, float dpi)
		{
			Screen.width = width;
			Screen.height = height;
			Screen.dpi = dpi;
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterAsset(string path, Object asset) { assets[path] = asset; }
		public static GameObject RegisterPrefab(string path, Action<GameObject> build)
		{
			bool was = assetMode;
			assetMode = true;
			try
			{
				var prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
				assets[path] = prefab;
				build(prefab);
				return prefab;
			}
			finally
			{
				assetMode = was;
			}
		}

		internal static bool HasScene(string name) { return scenes.ContainsKey(name); }
		internal static void RequestScene(string name) { pendingScene = name; }

		// Destroys every object of the current scene, then lets the builder make the new one; Awakes wait for the builder.
		public static void LoadScene(string name)
		{
			Unload();
			CurrentScene = name;
			holdAwake++;
			try
			{
				scenes[name]();
			}
			finally
			{
				holdAwake--;
			}
			FlushAwake();
			SceneLoaded?.Invoke(name);
		}

		static void Unload()
		{
			unloading = true;
			DestroyObjects(objects.ToArray());
			objects.Clear();
			scripts.Clear();
			pendingAwake.Clear();
			toDestroy.Clear();
			timers.Clear();
			Physics2D.contacts.Clear();
			unloading = false;
		}

		public static void Step() { Step(1); }
		public static void Step(int frames)
		{
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		static void Frame()
		{
			Input.NextFrame();
			GUI.click = queuedClick;
			queuedClick = null;
			double dt = FrameTime * (double)Time.timeScale;
			Time.now += dt;
			fixedDebt += dt;
			// The loop sends no OnEnable or OnDisable, unlike Unity, which sends OnEnable after
			// Awake and on each enabling.
			StartScripts();
			Time.inFixed = true;
			while (fixedDebt >= FrameTime - 1e-9)
			{
				fixedDebt -= FrameTime;
				Call("FixedUpdate");
				Physics2D.Step();
			}
			Time.inFixed = false;
			StartScripts();
			// No LateUpdate follows Update here, though Unity calls it after Update every frame.
			Call("Update");
			RunTimers();
			GUI.drawn = new List<GuiControl>();
			// OnGUI runs once a frame here, while Unity calls it several times a frame, once for
			// each GUI event such as layout, repaint and input.
			Call("OnGUI");
			controls = GUI.drawn;
			while (toDestroy.Count > 0)
			{
				Object o = toDestroy[0];
				toDestroy.RemoveAt(0);
				DestroyNow(o);
			}
			objects.RemoveAll(g => g.destroyed);
			scripts.RemoveAll(b => b.destroyed);
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		// input, for the next Step only unless said otherwise
		public static void QueueClick(Vector2 guiPoint) { queuedClick = guiPoint; }
		public static void QueueTouches(params Touch[] touches) { Input.nextTouches = touches; }
		public static void QueueKeyDown(KeyCode key) { Input.nextKeys.Add(key); }
		public static void QueueButtonDown(string name) { Input.nextButtons.Add(name); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		public static List<string> TakeLog()
		{
			var lines = new List<string>(log);
			log.Clear();
			return lines;
		}
		public static void Log(string line) { log.Add(line); }

		// --- objects and scripts ---

		internal static void Register(GameObject g)
		{
			g.isAsset = assetMode;
			if (unloading && !assetMode)
			{
				g.destroyed = true;
			}
			else if (!assetMode)
			{
				objects.Add(g);
			}
		}

		internal static GameObject FindObject(Func<GameObject, bool> match)
		{
			return objects.FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && match(g));
		}

		// The components T on the active objects of the scene, in creation order.
		internal static List<T> Live<T>()
		{
			return objects.Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		internal static void AddScript(MonoBehaviour script)
		{
			scripts.Add(script);
			pendingAwake.Add(script);
			FlushAwake();
		}

		// Awake for each waiting script whose object is active, in creation order.
		internal static void FlushAwake()
		{
			while (holdAwake == 0)
			{
				int i = pendingAwake.FindIndex(s => s.destroyed || s.gameObject.activeInHierarchy);
				if (i < 0)
				{
					return;
				}
				MonoBehaviour b = pendingAwake[i];
				pendingAwake.RemoveAt(i);
				if (!b.destroyed)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
			}
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void StartScripts()
		{
			foreach (MonoBehaviour b in scripts.ToArray())
			{
				if (b.awoken && !b.started && Runs(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			}
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour b in scripts.ToArray())
			{
				if (b.started && Runs(b))
				{
					if (message == "OnGUI")
					{
						GUI.Reset();
					}
					Send(b, message);
				}
			}
		}

		// Calls the script's method of that name (private ones too); an exception is logged and the loop goes on.
		internal static bool Send(MonoBehaviour b, string message, object arg = null)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
				}
				methods[(type, message)] = m;
			}
			if (m == null)
			{
				return false;
			}
			try
			{
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { arg } : null, null);
			}
			catch (Exception e)
			{
				Log("exception: " + type.Name + "." + message + ": " + e.Message);
			}
			return true;
		}

		// Sends a message to all scripts of an active object (disabled ones too).
		internal static void SendToObject(GameObject g, string message, object arg)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!b.destroyed && b.awoken && b.gameObject.activeInHierarchy)
				{
					Send(b, message, arg);
				}
			}
		}

		// --- Invoke and Destroy ---

		internal static void AddTimer(Object target, string method, float delay) { timers.Add((target, method, Time.now + delay)); }

		internal static void QueueDestroy(Object obj, float t)
		{
			if (t > 0f)
			{
				AddTimer(obj, null, t);
			}
			else if (!unloading)
			{
				toDestroy.Add(obj);
			}
		}

		static void RunTimers()
		{
			double now = Time.now + 1e-6;
			var due = timers.Where(t => t.due <= now).OrderBy(t => t.due).ToList();
			timers.RemoveAll(t => t.due <= now);
			foreach ((Object target, string method, double _) in due)
			{
				if (method == null)
				{
					toDestroy.Add(target);
				}
				else if (!target.destroyed && !Send((MonoBehaviour)target, method))
				{
					Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
				}
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed)
			{
				return;
			}
			if (o is GameObject g)
			{
				if (g.isAsset)
				{
					return;
				}
				DestroyObjects(g.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToArray());
				g.transform.SetParent(null, false);
			}
			else if (o is Component c)
			{
				// Destroying a Transform is silently ignored here, while Unity logs an error
				// saying to destroy the game object instead.
				if (c is Transform || c.gameObject.isAsset)
				{
					return;
				}
				if (c is MonoBehaviour b && b.awoken)
				{
					Send(b, "OnDestroy");
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				o.destroyed = true;
			}
		}

		// All of them dying first (what is added to them is dropped), then OnDestroy, then gone.
		static void DestroyObjects(GameObject[] all)
		{
			foreach (GameObject g in all)
			{
				g.dying = true;
			}
			foreach (MonoBehaviour b in all.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).ToArray())
			{
				if (b.awoken)
				{
					Send(b, "OnDestroy");
				}
			}
			foreach (GameObject g in all)
			{
				foreach (Component c in g.components)
				{
					c.destroyed = true;
				}
				g.destroyed = true;
			}
		}
	}

	/// <summary>
	/// Only a few of Unity's platforms and languages are listed, so no others can be set.
	/// </summary>
	public enum RuntimePlatform { OSXEditor, WindowsPlayer, WindowsWebPlayer, WindowsEditor, Android, LinuxEditor }

	public enum SystemLanguage
	{
		Arabic, ChineseSimplified, Dutch, English, French, German, Indonesian, Italian, Korean, Portuguese, Russian, Spanish, Thai
	}

	public static class Application
	{
		/// <summary>
		/// Starts as Android and changes only through EngineHost.SetPlatform, while Unity reports
		/// the platform it runs on. The language and screen size below likewise come only from the
		/// host.
		/// </summary>
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
		public static bool isEditor { get; internal set; }
		public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;

		// The switch happens at the end of the frame.
		public static void LoadLevel(string name)
		{
			if (EngineHost.HasScene(name))
			{
				EngineHost.RequestScene(name);
			}
			else
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			}
		}
		/// <summary>
		/// Only sets a flag for the host to read, while Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { EngineHost.QuitRequested = true; }
		/// <summary>
		/// Only writes the address to the host log, while Unity opens it in the default browser.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.Log("open: " + url); }
	}

	public static class Time
	{
		internal static double now;
		internal static bool inFixed;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get { return inFixed ? EngineHost.FrameTime : EngineHost.FrameTime * timeScale; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1080;
		public static int height { get; internal set; } = 1920;
		public static float dpi { get; internal set; }
	}
}
