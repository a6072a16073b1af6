using UnityEngine;

public class ScenesManager : MonoBehaviour
{
	public static ScenesManager instance;

	// the screen of each scene id; null where the code has none
	public MonoBehaviour[] scenes;
	public MonoBehaviour shown;

	private int _currentScene = -1;

	public int currentScene
	{
		get { return _currentScene; }
		set
		{
			if (scenes[value] == null)
			{
				return;
			}
			shown.enabled = false;
			shown = scenes[value];
			_currentScene = value;
			shown.enabled = true;
		}
	}

	void Awake()
	{
		instance = this;
	}
}
