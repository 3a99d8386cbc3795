// The engine's part, as Unity would do it: builds the menu scene (level 0) and the gameplay scene
// (level 1) from the game's own components and runs frames from commands typed on standard input.
// The screen goes to standard output; the log stays on standard error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float frameSeconds = 0.02f;
	const string usage = "usage: click X Y | key Escape | touch began|moved|ended X Y [FINGER] | tilt X Y Z | hit TAG | call TYPE METHOD [ARG] | wait SECONDS";
	static readonly HashSet<Component> started = new HashSet<Component>();
	static readonly List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();
	static double gameTime;

	public static void Main()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Load(0);
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine(usage);
			else if (Application.quitting)
				return;
			else
				Print();
		}
	}

	// Runs one typed command; false, with nothing changed, when it is not one.
	public static bool Command(string[] words)
	{
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		bool numbers = !n.Any(float.IsNaN);
		switch (words.FirstOrDefault())
		{
			case "click" when words.Length == 3 && numbers:
				Frame(new Vector2(n[0], n[1]));
				return true;
			case "key" when words.Length == 2 && words[1] == "Escape":
				Input.keyDown = KeyCode.Escape;
				Frame();
				return true;
			case "touch" when (words.Length == 4 || words.Length == 5) && Enum.TryParse(words[1], true, out TouchPhase phase) && phase != TouchPhase.Stationary && !n.Skip(1).Any(float.IsNaN):
				Touch touch = new Touch { position = new Vector2(n[1], n[2]), phase = phase, fingerId = words.Length == 5 ? (int)n[3] : 0 };
				int at = Input.touches.FindIndex(t => t.fingerId == touch.fingerId);
				if (at < 0)
					Input.touches.Add(touch);
				else
					Input.touches[at] = touch;
				Frame();
				return true;
			case "tilt" when words.Length == 4 && numbers:
				Input.acceleration = new Vector3 { x = n[0], y = n[1], z = n[2] };
				Frame();
				return true;
			case "hit" when words.Length == 2:
				Frame(hitTag: words[1]);
				return true;
			case "call" when words.Length == 3 || words.Length == 4:
				return Call(words[1], words[2], words.Skip(3).ToArray());
			case "wait" when words.Length == 2 && n[0] >= 0:
				for (int i = (int)Math.Round(n[0] / frameSeconds); i > 0; i--)
					Frame();
				return true;
		}
		return false;
	}

	// As a UI button's click would: a public method of the loaded scene's component, the argument
	// converted to its parameter. A returned IEnumerator runs as a coroutine. Then one frame.
	static bool Call(string type, string method, string[] arguments)
	{
		Component target = Live().FirstOrDefault(c => c.GetType().Name == type);
		MethodInfo m = target?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
		if (m == null || m.GetParameters().Length != arguments.Length)
			return false;
		object[] args;
		try
		{
			args = arguments.Select(a => Convert.ChangeType(a, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture)).ToArray();
		}
		catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
		{
			return false;
		}
		if (Send(target, m, args) is IEnumerator routine)
			Resume(routine);
		Frame();
		return true;
	}

	// One frame: Start, FixedUpdate, the trigger, Update, due Invokes and coroutines, OnRenderObject,
	// then OnGUI: a pass with the click, if any, and the repaint pass that the screen shows.
	static void Frame(Vector2? click = null, string hitTag = null)
	{
		gameTime += frameSeconds * Time.timeScale;
		Time.time = (float)gameTime;
		foreach (Component c in Live())
			if (started.Add(c))
				Send(c, "Start");
		Each("FixedUpdate");
		if (hitTag != null)
		{
			GameObject other = GameObject.scene.FirstOrDefault(o => o.tag == hitTag) ?? new GameObject(hitTag) { tag = hitTag };
			Collider collider = other.components.OfType<Collider>().FirstOrDefault() ?? other.AddComponent<Collider>();
			GameObject ground = GameObject.Find("Ground");
			foreach (Component c in ground?.components ?? new List<Component>())
				Send(c, "OnTriggerEnter", collider);
		}
		Each("Update");
		float now = Time.time + frameSeconds / 2;
		foreach (var i in MonoBehaviour.invokes.Where(i => i.due <= now).ToList())
		{
			MonoBehaviour.invokes.Remove(i);
			Send(i.target, i.method);
		}
		foreach (var r in coroutines.Where(r => r.due <= now).ToList())
		{
			coroutines.Remove(r);
			Resume(r.routine);
		}
		Each("OnRenderObject");
		if (click != null)
		{
			GUI.click = click;
			Each("OnGUI");
			GUI.click = null;
		}
		GUI.shown.Clear();
		Each("OnGUI");
		Input.keyDown = null;
		Input.touches.RemoveAll(t => t.phase == TouchPhase.Ended);
		for (int i = 0; i < Input.touchCount; i++)
			Input.touches[i] = new Touch { position = Input.touches[i].position, fingerId = Input.touches[i].fingerId, phase = TouchPhase.Stationary };
		if (Application.levelToLoad is int level)
			Load(level);
	}

	// Once the frame ends: the loaded scene's components get OnDisable, scene n is built fresh
	// and runs its first frame.
	public static void Load(int level)
	{
		Each("OnDisable");
		GameObject.scene.Clear();
		started.Clear();
		MonoBehaviour.invokes.Clear();
		coroutines.Clear();
		Application.levelToLoad = null;
		Application.loadedLevel = level;
		if (level == 0)
			Menu();
		else
			Gameplay();
		Each("Awake");
		Each("OnEnable");
		Frame();
	}

	static void Menu()
	{
		GameObject menu = Obj("Menu");
		Add<AudioSource>(menu);
		gui_menu gui = Add<gui_menu>(menu);
		Add<Share>(menu);
		Add<ADSintializer>(menu);
		InappPurchases purchases = Add<InappPurchases>(menu);
		gui.AudioListenerObj = Obj("AudioListener");
		purchases.dollars = Add<Text>(Obj("Cash"));
	}

	static void Gameplay()
	{
		Obj("AudioListener", Obj("Cameras", Obj("Example")));
		gui_gamePlay gui = Add<gui_gamePlay>(Obj("GamePlay"));
		gui.tiltPlane = Obj("TiltPlane");
		gui.joystckPlane = Obj("JoystickPlane");
		gui.SJoystck = Obj("SingleJoystick");
		GameObject throttle = Obj("Throttle");
		Add<GUITexture>(throttle);
		Add<Throttle>(throttle);
		GameObject joystick = Obj("Joystick");
		Add<GUITexture>(joystick).pixelInset = new Rect(40, 40, 185, 185);
		GameObject background = Obj("JoystickBG", joystick);
		background.transform.position = new Vector3 { x = 0.05f, y = 0.05f };
		Add<GUITexture>(background);
		Add<JoystickBG>(background);
		GameObject player = Obj("Player");
		player.tag = "Player";
		Add<Collider>(player);
		Add<NewBehaviourScript>(player);
		Add<AircraftAttachment>(player);
		Add<AircraftCamera>(player);
		GameObject ground = Obj("Ground");
		Add<Collider>(ground);
		Add<collision>(ground);
		GameObject analytics = Obj("Analytics");
		Add<GoogleAnalyticsEvent>(analytics).GA = Add<GoogleAnalyticsV3>(analytics);
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		GameObject.scene.Add(o);
		return o;
	}

	// Adds a component with its Texture fields filled by blank placeholders named after the field,
	// and its skins by 21 styles named style0 to style20.
	static T Add<T>(GameObject o) where T : Component, new()
	{
		T component = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
		{
			if (f.FieldType == typeof(Texture))
				f.SetValue(component, new Texture { name = f.Name });
			else if (f.FieldType == typeof(GUISkin))
				f.SetValue(component, new GUISkin { customStyles = Enumerable.Range(0, 21).Select(i => new GUIStyle { name = "style" + i }).ToArray() });
		}
		return component;
	}

	// The components of active objects whose parents are active too.
	static List<Component> Live()
	{
		return GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
	}

	static void Each(string method)
	{
		foreach (Component c in Live())
			Send(c, method);
	}

	// Calls a method by name, private or not, as Unity does.
	static void Send(Component c, string method, params object[] args)
	{
		MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (m != null)
			Send(c, m, args);
	}

	// An exception is written to the log and the frame goes on.
	static object Send(Component c, MethodInfo m, object[] args)
	{
		try
		{
			return m.Invoke(c, args);
		}
		catch (TargetInvocationException e)
		{
			Debug.Log(e.InnerException);
			return null;
		}
	}

	static void Resume(IEnumerator routine)
	{
		try
		{
			if (routine.MoveNext())
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		catch (Exception e)
		{
			Debug.Log(e);
		}
	}

	static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (string shown in GUI.shown)
			Console.WriteLine(shown);
		foreach (GameObject o in GameObject.scene)
		{
			foreach (Component c in o.components)
			{
				if (c is GUITexture texture)
					Console.WriteLine("guitexture " + o.name + " " + texture.pixelInset);
				else if (c is AudioSource { mute: true })
					Console.WriteLine("muted " + o.name);
			}
			if (!o.activeSelf)
				Console.WriteLine("inactive " + o.name);
		}
	}
}
