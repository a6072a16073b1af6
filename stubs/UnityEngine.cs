// Stand-in for the Unity engine (not rebuilt): only the members that the game's code and the player call.
// No window, no pixels: drawing calls are recorded in Drawn.frame, which the player prints; GL and Material calls do nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> all = new List<GameObject>();

		public readonly List<Component> components = new List<Component>();

		public readonly Transform transform = new Transform();

		public bool activeSelf = true;

		public Camera camera => GetComponent<Camera>();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name => gameObject.name;

		public Transform transform => gameObject.transform;

		public Camera camera => gameObject.GetComponent<Camera>();

		public Renderer renderer => gameObject.GetComponent<Renderer>();

		// Calls the named message the way the engine does, private or not; returns what it returns (an IEnumerator Start).
		public object SendMessage(string methodName)
		{
			// Unity sends the message to every script on the object and reports a missing
			// receiver; this stub calls only this component and returns null when no method is
			// found.
			MethodInfo method = null;
			for (Type type = GetType(); method == null && type != null; type = type.BaseType)
			{
				method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			}
			try
			{
				return method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}
	}

	public class Behaviour : Component
	{
		private bool _enabled = true;

		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value)
				{
					return;
				}
				_enabled = value;
				SendMessage(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform
	{
		public Vector3 position;

		public Vector3 localPosition { get => position; set => position = value; }
	}

	public class Camera : Behaviour
	{
		public static Camera mainCamera;

		public Color backgroundColor;

		public float orthographicSize = 1f;

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x * 2f - 1f) * orthographicSize * aspect, p.y + (position.y * 2f - 1f) * orthographicSize, p.z + position.z);
		}
	}

	public class Renderer : Component
	{
		public Bounds bounds;

		public Material material = new Material();
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Color color;

		public void SetPass(int pass)
		{
		}

		public void SetTexture(string propertyName, Texture texture)
		{
		}
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Mesh : Object
	{
	}

	public enum TextureFormat
	{
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f);

		public static Color black => new Color(0f, 0f, 0f);

		public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 forward => new Vector3(0f, 0f, 1f);
	}

	public struct Quaternion
	{
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			// Unity builds a real rotation here, and TRS a real matrix; in this stub both return
			// empty default values.
			return new Quaternion();
		}
	}

	public struct Matrix4x4
	{
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4();
		}
	}

	// What one frame drew: a label's text or a texture's name, where, in which colour.
	public class Drawn
	{
		public static readonly List<Drawn> frame = new List<Drawn>();

		public bool isLabel;

		public string what;

		public Rect rect;

		public Color color;
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public class GUIStyle
	{
		public int fontSize;

		public TextAnchor alignment;

		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static Color color = Color.white;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Drawn.frame.Add(new Drawn { isLabel = true, what = text, rect = position, color = style.normal.textColor });
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Drawn.frame.Add(new Drawn { what = image.name, rect = position, color = color });
		}
	}

	public enum EventType
	{
		Repaint = 7
	}

	public class Event
	{
		public static Event current = new Event();

		public EventType type;
	}

	public enum TextAnchor
	{
		UpperLeft,
		MiddleLeft,
		MiddleCenter,
		MiddleRight
	}

	public static class GL
	{
		public const int QUADS = 7;

		public static void PushMatrix()
		{
		}

		public static void PopMatrix()
		{
		}

		public static void LoadPixelMatrix()
		{
		}

		public static void LoadPixelMatrix(float left, float right, float bottom, float top)
		{
		}

		public static void MultMatrix(Matrix4x4 m)
		{
		}

		public static void Begin(int mode)
		{
		}

		public static void End()
		{
		}

		public static void Color(Color c)
		{
		}

		public static void TexCoord2(float x, float y)
		{
		}

		public static void Vertex3(float x, float y, float z)
		{
		}
	}

	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
		}

		public static void DrawTexture(Rect screenRect, Texture texture)
		{
			DrawTexture(screenRect, texture, new Rect(0f, 0f, 1f, 1f), 0, 0, 0, 0, Color.white);
		}

		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color)
		{
			Drawn.frame.Add(new Drawn { what = texture.name, rect = screenRect, color = color });
		}
	}

	public enum KeyCode
	{
		Return = 13,
		Escape = 27,
		Space = 32
	}

	// The player sets this state before each frame.
	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool mouseHeld;

		public static bool mouseDown;

		public static bool mouseUp;

		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button)
		{
			// In this stub only button 0 is ever down, while Unity also reports buttons 1 and 2.
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key)
		{
			return keysHeld.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 480;

		public static int height = 320;

		public static bool fullScreen;
	}

	public static class Application
	{
		public static string dataPath = ".";

		public static event Action quitting;

		public static void Quit()
		{
			// Unity ends the player here; this stub only raises quitting and then returns to the
			// caller.
			quitting?.Invoke();
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	// The game's Resources folder, here the one copied beside the program: a path without its extension, as the engine takes it; null when there is no such file.
	public static class Resources
	{
		public static Object Load(string path)
		{
			// A missing folder throws DirectoryNotFoundException here, where Unity's
			// Resources.Load returns null.
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*");
			return files.Length == 0 ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(files[0]) };
		}
	}

	public static class Time
	{
		/// <summary>
		/// This stub uses a set value where Unity measures each frame, so by default sixty frames
		/// make exactly one second.
		/// </summary>
		public static float deltaTime = 1f / 60f;
	}

	public static class Random
	{
		private static System.Random _random = new System.Random();

		public static int seed
		{
			set => _random = new System.Random(value);
		}

		public static float Range(float min, float max)
		{
			return min + (float)_random.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	// Reads a file:// address at once.
	public class WWW
	{
		public readonly byte[] bytes;

		public WWW(string url)
		{
			bytes = File.ReadAllBytes(new Uri(url).LocalPath);
		}

		// Takes the PNG's width and height from its header into the texture.
		public void LoadImageIntoTexture(Texture2D tex)
		{
			tex.width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
			tex.height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
		}
	}

	public class AnimationCurve
	{
		private float _time0, _value0, _time1, _value1;

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { _time0 = timeStart, _value0 = valueStart, _time1 = timeEnd, _value1 = valueEnd };
		}

		public float Evaluate(float time)
		{
			float t = Math.Clamp((time - _time0) / (_time1 - _time0), 0f, 1f);
			return _value0 + (_value1 - _value0) * t;
		}
	}

	// Sounds are missing art: a clip is only its name.
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float volume = 1f;

		public bool loop;

		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
