/*
 * Handles pointer input and one modal alert in the game's 480x320 layout. Update records where the
 * left button went down. A button counts as clicked on its release frame only when both press and
 * release points lie in its rectangle, and never while an alert is open. AlertView opens an alert,
 * and a click on one of its buttons closes it. OnGUI draws it on repaint, and VSLabel scales
 * positions and font size to the screen.
 */
using System;
using UnityEngine;

public class VSGui : MonoBehaviour
{
	public static VSGui instance;

	/// <summary>
	/// So far outside every rectangle that a cleared press point never counts as inside one.
	/// </summary>
	private static readonly Vector3 Nowhere = new Vector3(-9999f, -9999f, 0f);

	private Vector3 _pressPoint = Nowhere;
	private bool _scrollPressed;
	private bool _dragging;
	private float _scrollAtPress;
	private float _scrollPressX;

	private int _alertCount;
	private string _alertTitle;
	private string _alertMessage;
	private string[] _alertButtons;
	private AlertViewCallback _alertCallback;

	void Awake()
	{
		instance = this;
	}

	public bool alertOpen
	{
		// Open means a callback is waiting.
		get { return _alertCallback != null; }
	}

	// the pointer in the game's 480x320 space, y down
	private Vector3 MousePoint()
	{
		// The inverse of Player.Pointer: pixel (480, 480) on a 960x640 screen gives (240, 80).
		return new Vector3(Input.mousePosition.x * 480f / Screen.width, (Screen.height - Input.mousePosition.y) * 320f / Screen.height, 0f);
	}

	private bool Clicked(Rect rect)
	{
		// Both points must be inside, so a press that starts outside and is released inside is no
		// click.
		return enabled && Input.GetMouseButtonUp(0) && rect.Contains(_pressPoint) && rect.Contains(MousePoint());
	}

	public bool Button(VSButton b)
	{
		return !alertOpen && Clicked(b.buttonRect);
	}

	public bool ButtonWithAction(VSButton b)
	{
		if (!Button(b))
		{
			return false;
		}
		ButtonPressed(b.action);
		return true;
	}

	public bool HoverButton(VSButton b)
	{
		// Same as Button: true only on the release frame.
		return Button(b);
	}

	public static void ButtonPressed(int action)
	{
		// A value of 0 or more is a scene id; -4 toggles music between 0 and 100 and applies it,
		// -5 toggles Son only, and other negatives do nothing.
		if (action >= 0)
		{
			ScenesManager.instance.currentScene = action;
		}
		else if (action == -4)
		{
			xGameVar.Music = xGameVar.Music == 0 ? 100 : 0;
			VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
		}
		else if (action == -5)
		{
			xGameVar.Son = xGameVar.Son == 0 ? 100 : 0;
		}
	}

	// true while a press that began in the zone is dragged sideways: the scroll follows the pointer within [-max, 0]
	public bool HorizontalScrollZone(Rect zone, ref float scroll, float max)
	{
		if (!enabled || alertOpen)
		{
			return false;
		}
		Vector3 point = MousePoint();
		if (Input.GetMouseButtonDown(0))
		{
			// A new press outside the zone turns this drag off until the next press.
			_scrollPressed = zone.Contains(point);
			_dragging = false;
			_scrollAtPress = scroll;
			_scrollPressX = point.x;
		}
		if (_scrollPressed && (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)))
		{
			float dx = point.x - _scrollPressX;
			// The drag starts past 8 units and stays on: with scroll 0 at press and max 200, a -50
			// move gives -50, -300 clamps to -200, and moving right stays at 0.
			_dragging = _dragging || Math.Abs(dx) > 8f;
			if (_dragging)
			{
				scroll = Math.Clamp(_scrollAtPress + dx, -max, 0f);
			}
		}
		// The result keeps its value across frames until the next press resets it.
		return _dragging;
	}

	public void AlertView(int count, string title, string message, AlertViewCallback callback, string first, string second)
	{
		_alertCount = count;
		_alertTitle = title;
		_alertMessage = message;
		_alertButtons = new string[] { first, second };
		_alertCallback = callback;
		// Clearing the press point means the release of the press that opened the alert can't hit
		// its buttons; a fresh press is needed.
		_pressPoint = Nowhere;
		_scrollPressed = false;
	}

	private Rect AlertButtonRect(int k)
	{
		// One button sits at x 190, centred on 240; two sit at 130 and 250.
		return new Rect(_alertCount == 1 ? 190f : 130f + 120f * k, 190f, 100f, 40f);
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Recorded whether or not an alert is open, so buttons elsewhere see it too.
			_pressPoint = MousePoint();
		}
		if (!alertOpen)
		{
			return;
		}
		for (int k = 0; k < _alertCount; k++)
		{
			if (Clicked(AlertButtonRect(k)))
			{
				AlertViewCallback callback = _alertCallback;
				// Cleared before the call so the callback can open a new alert; the return lets
				// one click close only one alert.
				_alertCallback = null;
				_pressPoint = Nowhere;
				callback(k);
				return;
			}
		}
	}

	void OnGUI()
	{
		if (!alertOpen || !Event.current.type.Equals(EventType.Repaint))
		{
			return;
		}
		VSLabel(240f, 110f, 22, _alertTitle);
		VSLabel(240f, 145f, 18, _alertMessage);
		for (int k = 0; k < _alertCount; k++)
		{
			Rect rect = AlertButtonRect(k);
			VSLabel(rect.x + rect.width / 2f, rect.y + rect.height / 2f, 20, _alertButtons[k]);
		}
	}

	public void VSLabel(float x, float y, int size, string text)
	{
		VSLabel(x, y, size, text, TextAnchor.MiddleCenter, Color.white);
	}

	public void VSLabel(float x, float y, int size, string text, TextAnchor anchor)
	{
		VSLabel(x, y, size, text, anchor, Color.white);
	}

	public void VSLabel(float x, float y, int size, string text, Color color)
	{
		VSLabel(x, y, size, text, TextAnchor.MiddleCenter, color);
	}

	// a label anchored at (x, y) of the 480x320 screen; the outline is the font's, which no renderer draws here
	public void VSLabel(float x, float y, int size, string text, TextAnchor anchor, Color color, bool outline = true)
	{
		float sx = Screen.width / 480f;
		float sy = Screen.height / 320f;
		GUIStyle style = new GUIStyle();
		// Font size scales with height only: size 20 on a 640-high screen becomes 40.
		style.fontSize = (int)(size * sy);
		style.alignment = anchor;
		style.normal.textColor = color;
		// A zero-size rectangle at the point, so the anchor alone decides where the text lies.
		GUI.Label(new Rect(x * sx, y * sy, 0f, 0f), text, style);
	}
}
