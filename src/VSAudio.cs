/*
 * Keeps two AudioSources on the managers object, one for music and one for effects. Loading music
 * stops the current track and swaps the clip; playing sets looping first. Each effect replaces the
 * previous effect's clip.
 */
using UnityEngine;

public class VSAudio : MonoBehaviour
{
	public static VSAudio instance;

	public AudioSource music;
	public AudioSource sound;

	void Awake()
	{
		instance = this;
		music = gameObject.AddComponent<AudioSource>();
		sound = gameObject.AddComponent<AudioSource>();
	}

	public void NorriliaLoadMusic(string name)
	{
		music.Stop();
		music.clip = new AudioClip(name);
	}

	// volume from 0 to 100
	public void NorriliaVolumeMusic(int volume)
	{
		music.volume = volume / 100f;
	}

	public void NorriliaPlayMusic(bool shouldLoop)
	{
		music.loop = shouldLoop;
		music.Play();
	}

	public void NorriliaPlaySound(int number, float x, float y, int volume)
	{
		// Volume 0 or less plays nothing; 50 becomes 0.5.
		if (volume <= 0)
		{
			return;
		}
		sound.clip = new AudioClip("sound" + number);
		sound.volume = volume / 100f;
		sound.Play();
	}
}
