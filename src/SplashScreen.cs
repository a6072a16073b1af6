/*
 * Shows the screens textures in turn, each fading in and out over screenDuration seconds, and then
 * sets ScenesManager's current scene to 0. If Config/logo.png exists under the data path, it
 * replaces the first screen; without it the sequence starts at the second screen.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class SplashScreen : MonoBehaviour
{
	public Texture2D[] screens;

	public float screenDuration;

	public AnimationCurve curve;

	private float _timer;

	private int _currentScreen;

	private void Awake()
	{
		Camera.mainCamera.backgroundColor = Color.white;
	}

	private IEnumerator Start()
	{
		string path = Application.dataPath + "/Config/logo.png";
		if (File.Exists(path))
		{
			// Until the load finishes, OnGUI draws this blank 920×920 texture.
			screens[0] = new Texture2D(920, 920);
			WWW www = new WWW("file://" + path);
			yield return www;
			www.LoadImageIntoTexture(screens[0]);
		}
		else
		{
			_currentScreen = 1;
		}
	}

	private void OnGUI()
	{
		if (!Event.current.type.Equals(EventType.Repaint))
		{
			return;
		}
		if (_timer < 1f)
		{
			GUI.color = new Color(1f, 1f, 1f, curve.Evaluate(_timer));
		}
		else if (_timer >= screenDuration - 1f)
		{
			GUI.color = new Color(1f, 1f, 1f, curve.Evaluate(screenDuration - _timer));
		}
		else
		{
			GUI.color = Color.white;
		}
		// The height is half the screen and the aspect ratio is kept. For example, a 920×920
		// texture on a 1920×1080 screen is drawn 540×540 at x 690, y 270.
		float aspect = (float)screens[_currentScreen].width / screens[_currentScreen].height;
		float height = Screen.height / 2;
		float width = height * aspect;
		GUI.DrawTexture(new Rect(Screen.width / 2 - width / 2f, Screen.height / 4, width, height), screens[_currentScreen]);
		if (_timer >= screenDuration)
		{
			if (_currentScreen >= screens.Length - 1)
			{
				ScenesManager.instance.currentScene = 0;
				return;
			}
			_timer = 0f;
			_currentScreen++;
		}
		_timer += Time.deltaTime;
	}
}
