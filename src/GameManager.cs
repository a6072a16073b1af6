/*
 * Counts down one day of frame time to the next free wheel spin, adds a wheel star to xGameVar
 * each time it runs out and exposes the whole seconds left.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager instance;

	// seconds to the next free spin
	public int remainingTimeWheel = -99999999;

	private const int OneDay = 86400;
	private float _timeLeft;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		// The sentinel starts a full day; the first Update replaces it, so the reset happens only
		// once unless the sentinel is written back.
		if (remainingTimeWheel == -99999999)
		{
			_timeLeft = OneDay;
		}
		_timeLeft -= Time.deltaTime;
		while (_timeLeft <= 0f)
		{
			xGameVar.Stats_WheelStars++;
			_timeLeft += OneDay;
		}
		remainingTimeWheel = (int)_timeLeft;
	}
}
