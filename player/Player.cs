/*
 * Command turns each text line into input state (held and just-pressed keys, the pointer position,
 * mouse down/held/up flags) and runs Frame one or more times, or reports the screen or the game
 * variables without running a frame. Frame applies the time step, lazily sends Start, runs Update
 * on every enabled behaviour and advances the coroutines. It then sends OnPostRender and OnGUI and
 * clears the input flags that last one frame. Setting the quit field, whether through
 * Application.quitting or the quit command, ends any running Frames loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// Does the engine's part: builds the scene, calls the behaviours' messages each frame, 60 frames a second,
// feeds them the input of each command and prints what the screen shows.
public class Player
{
	public bool quit;

	/// <summary>
	/// Behaviours already sent Start; Start goes out once, on the first frame a behaviour is
	/// enabled and active, not at construction.
	/// </summary>
	private readonly HashSet<Component> _started = new HashSet<Component>();
	/// <summary>
	/// Enumerators returned by Start, advanced once per frame after all Updates and dropped once
	/// MoveNext returns false.
	/// </summary>
	private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();
	private readonly GameObject _quitCamera;
	/// <summary>
	/// Step for the next frame only: the time command sets it and Frame puts it back to 1/60 after
	/// using it.
	/// </summary>
	private float _nextDeltaTime = 1f / 60f;

	public Player(string dataPath)
	{
		// Behaviours() reads this list, so clearing it keeps objects from any earlier Player out
		// of this one's frames.
		GameObject.all.Clear();
		Application.dataPath = dataPath;
		Application.quitting += () => quit = true;

		// All manager components share one object; each sets its static instance in Awake, which
		// is sent below only after every object exists.
		GameObject managers = new GameObject("Managers");
		VSGui gui = managers.AddComponent<VSGui>();
		managers.AddComponent<VSAnimation>();
		managers.AddComponent<AssetsPipeline>();
		managers.AddComponent<VSLocalization>();
		managers.AddComponent<VSAudio>();
		managers.AddComponent<GameManager>();
		ScenesManager scenesManager = managers.AddComponent<ScenesManager>();

		SplashScreen splash = AddScreen<SplashScreen>();
		Camera.mainCamera = splash.camera;
		Texture2D logo = new Texture2D(920, 920);
		logo.name = "logo";
		Texture2D studio = new Texture2D(480, 320);
		studio.name = "splash";
		splash.screens = new Texture2D[] { logo, studio };
		splash.screenDuration = 3f;
		splash.curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
		// The splash is shown first; a later currentScene assignment disables it and enables the
		// chosen scene.
		scenesManager.shown = splash;
		// One slot per scene id; unfilled ids stay null, and currentScene ignores them, so
		// ButtonPressed(2) leaves the shown screen as it is.
		scenesManager.scenes = new MonoBehaviour[15];
		scenesManager.scenes[0] = AddScreen<Title>();
		scenesManager.scenes[1] = AddScreen<GarfieldsLabs>();
		scenesManager.scenes[6] = AddScreen<GarfieldsLabsClothingBody>();
		scenesManager.scenes[7] = AddScreen<GarfieldsLabsClothingFx>();
		scenesManager.scenes[10] = AddScreen<GarfieldsUpgradeBonus>();
		scenesManager.scenes[11] = AddScreen<GamePlay>();
		scenesManager.scenes[13] = AddScreen<HowToPlay>();
		scenesManager.scenes[14] = AddScreen<GarfieldsSpinWheel>();
		// Scenes start disabled so they get no Update or OnGUI, yet they still receive Awake,
		// because Behaviours filters on the object's activeSelf, not on enabled.
		foreach (MonoBehaviour screen in scenesManager.scenes.Where(s => s != null))
		{
			screen.enabled = false;
		}

		// ScreenText reports the quit dialog only when this camera's local y is above -30, so
		// starting at -65 means it starts closed.
		_quitCamera = new GameObject("QuitCamera");
		_quitCamera.AddComponent<Camera>().orthographicSize = 1.6f;
		_quitCamera.transform.localPosition = new Vector3(-58.47686f, -65f, 4.65f);
		quitter quitDialog = _quitCamera.AddComponent<quitter>();
		quitDialog.VsG = gui;
		GameObject cross = new GameObject("Croix");
		cross.AddComponent<gamebutton>();
		cross.AddComponent<Renderer>().bounds.size = new Vector3(0.3f, 0.3f, 0f);
		cross.transform.position = new Vector3(0f, 0f, 5f);
		AutoResolution autoResolution = cross.AddComponent<AutoResolution>();
		autoResolution.alignment = AutoResolution.Alignment.Right;
		autoResolution.Marging = 0.1f;
		autoResolution.ncam = _quitCamera;
		quitDialog.btx = cross;
		// ScreenText finds these three objects by name and prints their EasyFontTextMesh text;
		// only the two answers also get a gamebutton.
		foreach (string name in new[] { "Text_Exit", "Text_Oui", "Text_Non" })
		{
			GameObject text = new GameObject(name);
			text.AddComponent<EasyFontTextMesh>();
			if (name != "Text_Exit")
			{
				text.AddComponent<gamebutton>();
			}
		}

		// The list is taken once, so Awake reaches every behaviour before any OnEnable, and
		// behaviours added during Awake get neither message here.
		List<MonoBehaviour> behaviours = Behaviours();
		foreach (MonoBehaviour behaviour in behaviours)
		{
			behaviour.SendMessage("Awake");
		}
		foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled))
		{
			behaviour.SendMessage("OnEnable");
		}
	}

	/// <summary>
	/// A throwing behaviour is printed to standard error and yields null, so the frame or command
	/// goes on and a failing Start gives no coroutine.
	/// </summary>
	private object Send(MonoBehaviour behaviour, string message)
	{
		try
		{
			return behaviour.SendMessage(message);
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e);
			return null;
		}
	}

	/// <summary>
	/// Each screen gets its own Camera, which makes it eligible for OnPostRender in Frame.
	/// </summary>
	private static T AddScreen<T>() where T : MonoBehaviour, new()
	{
		GameObject screen = new GameObject(typeof(T).Name);
		screen.AddComponent<Camera>();
		return screen.AddComponent<T>();
	}

	private static List<MonoBehaviour> Behaviours()
	{
		// Disabled behaviours are included; callers filter on enabled themselves.
		return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}

	public void Frame()
	{
		Time.deltaTime = _nextDeltaTime;
		_nextDeltaTime = 1f / 60f;
		// Drawn.frame collects this frame's draws, so ScreenText reports only the last frame run.
		Drawn.frame.Clear();
		// VSGui.OnGUI draws only on Repaint, so every frame is a repaint pass.
		Event.current.type = EventType.Repaint;
		// as in the engine, a behaviour switched on during this frame's updates starts at the next frame
		foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled).ToList())
		{
			// An earlier Update in this loop can disable a behaviour or deactivate its object; it
			// then skips Start and Update this frame.
			if (!behaviour.enabled || !behaviour.gameObject.activeSelf)
			{
				continue;
			}
			// Add is true only the first time, so Start is sent once; a returned IEnumerator first
			// moves after this frame's Updates.
			if (_started.Add(behaviour) && Send(behaviour, "Start") is IEnumerator coroutine)
			{
				_coroutines.Add(coroutine);
			}
			Send(behaviour, "Update");
		}
		// Iterates a copy so finished coroutines can be removed; a coroutine keeps running when
		// its behaviour is disabled.
		foreach (IEnumerator coroutine in _coroutines.ToList())
		{
			if (!coroutine.MoveNext())
			{
				_coroutines.Remove(coroutine);
			}
		}
		// OnPostRender goes only to enabled behaviours on an object with a camera, then OnGUI to
		// every enabled behaviour, with the list taken fresh for each.
		foreach (string message in new[] { "OnPostRender", "OnGUI" })
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.enabled && (message == "OnGUI" || behaviour.camera != null))
				{
					Send(behaviour, message);
				}
			}
		}
		// Down and up flags and keysDown last one frame; mouseHeld and keysHeld are left to the
		// commands that set them.
		Input.mouseDown = false;
		Input.mouseUp = false;
		Input.keysDown.Clear();
	}

	private void Frames(int count)
	{
		// Stops early once quit is set, so frames 100 after a quit runs none.
		for (int i = 0; i < count && !quit; i++)
		{
			Frame();
		}
	}

	private static void Pointer(float x, float y)
	{
		// Maps the game's 480x320 space, y down, to screen pixels with y up: on a 960x640 screen,
		// (240, 80) becomes (480, 640 - 160) = (480, 480).
		Input.mousePosition = new Vector3(x * Screen.width / 480f, Screen.height - y * Screen.height / 320f, 0f);
	}

	// One command; returns what it prints.
	public string Command(string line)
	{
		// Runs of spaces count as one, so a blank line prints nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return string.Empty;
		}
		int held = 1;
		// "key Space" holds for one frame and "key Space 5" for five; a bad count or key name
		// falls through to the number parsing below and ends as unknown.
		if (words[0] == "key" && (words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out held)) && Enum.TryParse(words[1], out KeyCode key))
		{
			// pressed on the first frame, held for all
			Input.keysDown.Add(key);
			Input.keysHeld.Add(key);
			// Frame clears keysDown after the first frame, so only that frame sees the press;
			// keysHeld is cleared even if quit cut the loop short.
			Frames(held);
			Input.keysHeld.Clear();
			return string.Empty;
		}
		if (words[0] == "press" && words.Length == 2)
		{
			// OnMouseDown goes straight to the named object's behaviours whatever the pointer
			// position, and no frame is run.
			GameObject pressed = GameObject.Find(words[1]);
			if (pressed == null)
			{
				return "not shown: " + words[1] + "\n";
			}
			foreach (MonoBehaviour behaviour in pressed.components.OfType<MonoBehaviour>())
			{
				Send(behaviour, "OnMouseDown");
			}
			return string.Empty;
		}
		// the other commands take numbers: one that is not a number, or missing, makes the line unknown
		try
		{
			// Every word after the first must parse, so "screen x" is unknown, while extra numbers
			// are ignored and "click 1 2 3" works.
			float[] n = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
			switch (words[0])
			{
				case "frames":
					// The count is truncated: frames 2.9 runs 2.
					Frames((int)n[0]);
					return string.Empty;
				case "click":
					// A click is a drag of zero length, which runs two frames: press and release.
					Drag(n[0], n[1], n[0], n[1]);
					return string.Empty;
				case "drag":
					Drag(n[0], n[1], n[2], n[3]);
					return string.Empty;
				case "time":
					_nextDeltaTime = n[0];
					return string.Empty;
				case "screen":
					return ScreenText();
				case "vars":
					return Vars();
				case "quit":
					quit = true;
					return string.Empty;
			}
		}
		catch (FormatException)
		{
		}
		catch (IndexOutOfRangeException)
		{
		}
		// Also reached when all numbers parse but the first word matches no case.
		return "unknown command: " + line + "\n";
	}

	// press at the first point, move to the second over a few frames, release there
	private void Drag(float x1, float y1, float x2, float y2)
	{
		// A drag runs 12 frames: press, ten moves and release; from (0,0) to (100,50), move 3 puts
		// the pointer at (30,15).
		int steps = x1 == x2 && y1 == y2 ? 0 : 10;
		Pointer(x1, y1);
		// Frame clears mouseDown at its end, so only the press frame sees it; mouseUp likewise
		// lasts only the release frame.
		Input.mouseDown = true;
		Input.mouseHeld = true;
		Frame();
		for (int i = 1; i <= steps; i++)
		{
			Pointer(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Frame();
		}
		Input.mouseHeld = false;
		Input.mouseUp = true;
		Frame();
	}

	private string ScreenText()
	{
		StringBuilder text = new StringBuilder();
		text.Append("screen ").Append(ScenesManager.instance.shown.GetType().Name).Append('\n');
		foreach (Drawn drawn in Drawn.frame)
		{
			// Alpha is printed only below 1, with two decimals: 0.5 gives " alpha 0.50".
			string alpha = drawn.color.a < 1f ? " alpha " + drawn.color.a.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
			string where = (int)drawn.rect.x + "," + (int)drawn.rect.y;
			if (drawn.isLabel)
			{
				// Newlines are escaped so each label stays on one output line.
				text.Append("label ").Append(where).Append(" \"").Append(drawn.what.Replace("\n", "\\n")).Append("\"\n");
			}
			else
			{
				// A sprite without a name is reported as "image".
				text.Append("sprite ").Append(drawn.what ?? "image").Append(' ').Append(where).Append(alpha).Append('\n');
			}
		}
		if (VSGui.instance.alertOpen)
		{
			text.Append("alert open\n");
		}
		if (_quitCamera.transform.localPosition.y > -30f)
		{
			text.Append("quit dialog:");
			foreach (string name in new[] { "Text_Exit", "Text_Oui", "Text_Non" })
			{
				// These objects exist from the constructor, so Find returns them here.
				text.Append(" \"").Append(GameObject.Find(name).GetComponent<EasyFontTextMesh>().Text.Replace("\n", " ")).Append('"');
			}
			text.Append('\n');
		}
		AudioSource music = VSAudio.instance.music;
		if (music.clip != null)
		{
			// Volume is printed as a truncated percentage: 0.5 gives 50.
			text.Append("music ").Append(music.clip.name).Append(" volume ").Append((int)(music.volume * 100f)).Append(music.loop ? " loop" : " once").Append(music.isPlaying ? " playing" : " stopped").Append('\n');
		}
		return text.ToString();
	}

	private static string Vars()
	{
		StringBuilder text = new StringBuilder();
		// Every public static field of xGameVar, arrays joined by spaces, other values in
		// invariant culture.
		foreach (FieldInfo field in typeof(xGameVar).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			object value = field.GetValue(null);
			string shown = value is Array array ? string.Join(" ", array.Cast<object>()) : Convert.ToString(value, CultureInfo.InvariantCulture);
			text.Append(field.Name).Append(" = ").Append(shown).Append('\n');
		}
		return text.ToString();
	}
}
