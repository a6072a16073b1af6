/*
 * Draws frames of AssetsPipeline's tables with Graphics.DrawTexture, scaled from the 480x320
 * layout to the screen. NorriliaAnimation picks a frame from a slot's counter and adds 60 per call
 * unless speed is -1, so the frame steps once per call; NorriliaAnimationSolo draws a chosen
 * frame.
 */
using System;
using UnityEngine;

public class VSAnimation : MonoBehaviour
{
	public static VSAnimation instance;

	// one slot a drawing, in 1/60 of a tick
	public int[] animControlTAB = new int[600];

	// slide-in offsets by the screens' countdown: 0 at 9 and below
	public float[] Apparition = new float[50];

	void Awake()
	{
		instance = this;
		for (int i = 10; i < Apparition.Length; i++)
		{
			// Offsets grow by 12 per step: index 10 gives 12 and index 49 gives 480.
			Apparition[i] = (i - 9) * 12f;
		}
	}

	public void resetAllAnimControl()
	{
		Array.Clear(animControlTAB);
	}

	public void NorriliaAnimation(int anim, float x, float y, float z, bool negative, bool flip, int transparency, int speed, int slot, _Info[][] animInfo, VSTEXTURE2D[] sprites)
	{
		_Info[] frames = animInfo[anim];
		// The counter divided by 60, wrapped by the frame count: 180 with 2 frames picks frame 1.
		NorriliaSprite(frames[animControlTAB[slot] / 60 % frames.Length], x, y, flip, transparency, sprites);
		if (speed != -1)
		{
			animControlTAB[slot] += 60;
		}
	}

	public void NorriliaAnimationSolo(int anim, float x, float y, float z, bool negative, bool flip, int transparency, int speed, int slot, _Info[][] animInfo, VSTEXTURE2D[] sprites, int frame)
	{
		_Info[] frames = animInfo[anim];
		NorriliaSprite(frames[frame % frames.Length], x, y, flip, transparency, sprites);
	}

	private void NorriliaSprite(_Info info, float x, float y, bool flip, int transparency, VSTEXTURE2D[] sprites)
	{
		// Transparency 0 draws nothing; 255 is fully opaque.
		if (transparency == 0)
		{
			return;
		}
		VSTEXTURE2D sprite = sprites[info.VRam];
		float sx = Screen.width / 480f;
		float sy = Screen.height / 320f;
		Rect rect = new Rect((x + info.PosX) * sx, (y + info.PosY) * sy, sprite.width * sx, sprite.height * sy);
		// A negative-width source rectangle mirrors the sprite horizontally.
		Rect source = flip ? new Rect(1f, 0f, -1f, 1f) : new Rect(0f, 0f, 1f, 1f);
		Graphics.DrawTexture(rect, sprite.texture, source, 0, 0, 0, 0, new Color(1f, 1f, 1f, transparency / 255f));
	}
}
