/*
 * Runs a prize wheel screen. A spin button appears only while the player holds wheel stars, and
 * pressing it spends one star and lets the wheel slow to a stop. returnWinValue then maps the
 * stopping frame to coins, lasagne or an extra star. Update makes every state change, while
 * OnPostRender and OnGUI only read btnSpinState, spinForce, frameWheel and _apparition to draw
 * sprites and labels. btnSpinState is 1 when ready to spin, 0 while spinning or showing the
 * result, and 3 when there are no stars and no spin button.
 */
using System;
using UnityEngine;

public class GarfieldsSpinWheel : MonoBehaviour
{
	/// <summary>
	/// Prize text, rebuilt every Update after the wheel stops and drawn by OnGUI.
	/// </summary>
	private string textWin = string.Empty;

	/// <summary>
	/// Index into VSAnimation.Apparition that slides the header sprite; it starts at 49 and Update
	/// counts it down to 9.
	/// </summary>
	private int _apparition;

	private int btnSpinState;

	/// <summary>
	/// Wheel position in frames. The wrap in Update keeps it between 1 and just under 360 at the
	/// end of each Update, and returnWinValue reads its integer part.
	/// </summary>
	private float frameWheel;

	/// <summary>
	/// Speed in frames per Update. It holds a random nonzero value while idle, so spinForce == 0
	/// alone marks a finished spin.
	/// </summary>
	private float spinForce;

	/// <summary>
	/// Multiplier applied to the speed each spinning Update; 0.995 removes half a percent per
	/// frame.
	/// </summary>
	private float spinDeceleration;

	private VSButton _spinButton = new VSButton(new Rect(135f, 200f, 205f, 110f), 0);

	private VSButton _backButton = new VSButton(new Rect(355f, 255f, 185f, 65f), 0);

	private VSButton _okButton = new VSButton(new Rect(167f, 210f, 143f, 66f), 0);

	private bool hideBackMenuBtn;

	/// <summary>
	/// Makes sure the prize is credited once per spin. Update clears it after crediting, and it is
	/// set again only when a new spin is armed.
	/// </summary>
	private bool addToScore;

	/// <summary>
	/// With stars, state 1 shows the spin button and picks a random speed of 10 to 20. Without
	/// stars, state 3 hides the button. In both cases the wheel restarts at frame 1 and the music
	/// loops.
	/// </summary>
	private void OnEnable()
	{
		VSAnimation.instance.resetAllAnimControl();
		_apparition = 49;
		if (xGameVar.Stats_WheelStars > 0)
		{
			btnSpinState = 1;
			frameWheel = 1f;
			spinForce = UnityEngine.Random.Range(10f, 20f);
			spinDeceleration = 0.995f;
			hideBackMenuBtn = false;
			addToScore = true;
		}
		else
		{
			btnSpinState = 3;
			frameWheel = 1f;
			hideBackMenuBtn = false;
			spinForce = UnityEngine.Random.Range(10f, 20f);
		}
		VSAudio.instance.NorriliaLoadMusic("credits");
		VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
		VSAudio.instance.NorriliaPlayMusic(shouldLoop: true);
	}

	private void OnPostRender()
	{
		VSAnimation.instance.NorriliaAnimation(345, 0f, 0f, 0f, negative: false, flip: false, 255, 0, 1, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(6, -280f, -268f, 0f, negative: false, flip: false, 31, 0, 2, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(0, 0f, 0f, 0f, negative: false, flip: false, 255, 0, 3, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(348, 27f, 50f, 0f, negative: false, flip: false, 255, 0, 4, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(347, 159f, 5f, 0f, negative: false, flip: false, 255, 0, 5, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(349, 289f, 24f, 0f, negative: false, flip: false, 255, 0, 6, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(346, 121f, 183f, 0f, negative: false, flip: false, 255, -1, 7, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		// The frame is truncated before the multiply, so 37.8 gives 37 * 60 = 2220.
		VSAnimation.instance.animControlTAB[7] = (int)frameWheel * 60;
		// The result panel in slot 11 appears only after the wheel stops, because spinForce is
		// nonzero in every other state.
		if (spinForce == 0f)
		{
			VSAnimation.instance.NorriliaAnimation(369, 2f, 31f, 0f, negative: false, flip: false, 255, 0, 11, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		if (!hideBackMenuBtn)
		{
			VSAnimation.instance.NorriliaAnimation(302, 405f, 265f, 0f, negative: false, flip: false, 255, 0, 9, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		// The header moves vertically by Apparition[_apparition] as _apparition counts down.
		VSAnimation.instance.NorriliaAnimation(368, -30f, -9 - VSAnimation.instance.Apparition[_apparition], 0f, negative: false, flip: false, 255, 0, 10, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		if (btnSpinState == 1)
		{
			VSAnimation.instance.NorriliaAnimation(367, 162f, 207f, 0f, negative: false, flip: false, 255, 0, 8, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
	}

	private void OnGUI()
	{
		// -99999999 is treated as having no timer and is shown as 0:0:0.
		if (GameManager.instance.remainingTimeWheel != -99999999)
		{
			VSGui.instance.VSLabel(65f, 17f, 25, VSServerTime.intTimeToString(GameManager.instance.remainingTimeWheel), TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
		}
		else
		{
			VSGui.instance.VSLabel(65f, 17f, 25, "0:0:0", TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
		}
		VSGui.instance.VSLabel(10f, 52f, 15, VSLocalization.instance.TXTL("TITLESCREEN", "NEXTFREESPIN"), TextAnchor.MiddleLeft, new Color(1f, 1f, 0f));
		VSGui.instance.VSLabel(440f, 52f, 15, VSLocalization.instance.TXTL("TITLESCREEN", "SPINLEFT"), TextAnchor.MiddleRight, new Color(1f, 1f, 0f));
		VSGui.instance.VSLabel(425f, 18f, 22, string.Empty + xGameVar.Stats_WheelStars, TextAnchor.MiddleRight, new Color(1f, 1f, 0f));
		if (!hideBackMenuBtn)
		{
			VSGui.instance.VSLabel(430f, 274f, 30, VSLocalization.instance.TXTL("GARFIELDLABS", "MENU"), TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
		}
		if (btnSpinState == 1)
		{
			VSGui.instance.VSLabel(235f, 228f, 40, VSLocalization.instance.TXTL("TITLESCREEN", "SPIN"), TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
		}
		else if (btnSpinState == 0 && spinForce == 0f)
		{
			VSGui.instance.VSLabel(231.7f, 119.6f, 30, VSLocalization.instance.TXTL("TITLESCREEN", "YOUWIN"), TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
			// Update resets slot 11's counter to 0 when it credits the prize. The amount and OK
			// label stay hidden until that counter passes 6600.
			if (VSAnimation.instance.animControlTAB[11] > 6600)
			{
				VSGui.instance.VSLabel(235f, 165f, 38, textWin, TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
				VSGui.instance.VSLabel(235f, 225f, 31, VSLocalization.instance.TXTL("TITLESCREEN", "OK"), TextAnchor.MiddleCenter, new Color(0f, 0f, 0f));
			}
		}
	}

	private void Update()
	{
		if (!hideBackMenuBtn)
		{
			VSGui.instance.ButtonWithAction(_backButton);
		}
		// While spinning, speed decays geometrically and snaps to zero at 0.125 or below. From 10
		// this takes 875 frames (0.995^875 ≈ 0.0125); from 20 it takes about 1013.
		if (btnSpinState == 0)
		{
			spinForce *= spinDeceleration;
			if (spinForce <= 0.125f)
			{
				spinForce = 0f;
			}
			frameWheel += spinForce;
			if (spinForce == 0f)
			{
				// Positions 7 to 9 in each 15-frame period straddle the segment starts 9, 24, 39 …
				// in returnWinValue, so the wheel is pushed one frame per Update until it leaves
				// them. For example, a stop at 37 moves to 38, 39 and then 40, which pays the
				// 39–53 segment (-3) on a later Update.
				int segmentFrame = (int)frameWheel % 15;
				if (segmentFrame >= 7 && segmentFrame <= 9)
				{
					frameWheel += 1f;
				}
				else if (addToScore)
				{
					VSAnimation.instance.animControlTAB[11] = 0;
					int winValue = returnWinValue();
					// 999 grants one wheel star, a negative value adds its magnitude as lasagne, a
					// positive value adds coins, and 0 credits nothing.
					if (winValue == 999)
					{
						xGameVar.Stats_WheelStars++;
					}
					else if (winValue < 0)
					{
						xGameVar.LasagneCount += -winValue;
					}
					else if (winValue > 0)
					{
						xGameVar.TotalCoins += winValue;
					}
					addToScore = false;
				}
			}
		}
		// The wheel wraps back to frame 1. Since it starts at 1 and only moves forward, frame 0
		// never occurs.
		if (frameWheel >= 360f)
		{
			frameWheel = 1f;
		}
		// The decrement comes before the clamp, so the header settles at index 9.
		_apparition--;
		if (_apparition < 9)
		{
			_apparition = 9;
		}
		// Pressing spin starts the decay at the speed chosen when the state was armed. It also
		// hides the back button and spends one star, clamped so the count never goes below zero.
		if (btnSpinState == 1 && VSGui.instance.Button(_spinButton))
		{
			btnSpinState = 0;
			hideBackMenuBtn = true;
			xGameVar.Stats_WheelStars--;
			if (xGameVar.Stats_WheelStars < 0)
			{
				xGameVar.Stats_WheelStars = 0;
			}
		}
		// Everything below runs only after the wheel has stopped in state 0.
		if (btnSpinState != 0 || spinForce != 0f)
		{
			return;
		}
		// The text uses the same value encoding as the crediting above and is rebuilt every frame
		// while the result shows.
		textWin = string.Empty;
		int win = returnWinValue();
		if (win == 999)
		{
			textWin = VSLocalization.instance.TXTL("TITLESCREEN", "FREESPIN");
		}
		else if (win < 0)
		{
			textWin = -win + " " + VSLocalization.instance.TXTL("TITLESCREEN", "LASAGNA");
		}
		else if (win > 0)
		{
			textWin = win + " " + VSLocalization.instance.TXTL("TITLESCREEN", "COINS");
		}
		// The OK button is polled as soon as the wheel stops, even before OnGUI draws its label.
		// It re-arms state 1 if stars remain. Otherwise it moves to state 3 and leaves addToScore
		// false.
		if (VSGui.instance.Button(_okButton))
		{
			if (xGameVar.Stats_WheelStars > 0)
			{
				btnSpinState = 1;
				spinForce = UnityEngine.Random.Range(10f, 20f);
				spinDeceleration = 0.995f;
				hideBackMenuBtn = false;
				addToScore = true;
			}
			else
			{
				btnSpinState = 3;
				hideBackMenuBtn = false;
				spinForce = UnityEngine.Random.Range(10f, 20f);
			}
		}
	}

	/// <summary>
	/// Maps the integer frame to a prize: a positive value is coins, a negative value is lasagne,
	/// 999 is a free spin and 0 means out of range. Segments are 15 frames wide and start at 9.
	/// Frames 1–8 and 354–359 both pay 100 and together form the segment that crosses the wrap. For
	/// example, frame 180 lies in 174–188 and returns 999.
	/// </summary>
	private int returnWinValue()
	{
		int frame = (int)frameWheel;
		if (frame >= 1 && frame <= 8)
		{
			return 100;
		}
		if (frame >= 9 && frame <= 23)
		{
			return 10;
		}
		if (frame >= 24 && frame <= 38)
		{
			return 200;
		}
		if (frame >= 39 && frame <= 53)
		{
			return -3;
		}
		if (frame >= 54 && frame <= 68)
		{
			return 50;
		}
		if (frame >= 69 && frame <= 83)
		{
			return 100;
		}
		if (frame >= 84 && frame <= 98)
		{
			return -5;
		}
		if (frame >= 99 && frame <= 113)
		{
			return 10;
		}
		if (frame >= 114 && frame <= 128)
		{
			return 200;
		}
		if (frame >= 129 && frame <= 143)
		{
			return -3;
		}
		if (frame >= 144 && frame <= 158)
		{
			return 50;
		}
		if (frame >= 159 && frame <= 173)
		{
			return 100;
		}
		if (frame >= 174 && frame <= 188)
		{
			return 999;
		}
		if (frame >= 189 && frame <= 203)
		{
			return -5;
		}
		if (frame >= 204 && frame <= 218)
		{
			return 10;
		}
		if (frame >= 219 && frame <= 233)
		{
			return 1000;
		}
		if (frame >= 234 && frame <= 248)
		{
			return 10;
		}
		if (frame >= 249 && frame <= 263)
		{
			return 50;
		}
		if (frame >= 264 && frame <= 278)
		{
			return 500;
		}
		if (frame >= 279 && frame <= 293)
		{
			return -5;
		}
		if (frame >= 294 && frame <= 308)
		{
			return 10;
		}
		if (frame >= 309 && frame <= 323)
		{
			return 200;
		}
		if (frame >= 324 && frame <= 338)
		{
			return -3;
		}
		if (frame >= 339 && frame <= 353)
		{
			return 50;
		}
		if (frame >= 354 && frame <= 359)
		{
			return 100;
		}
		return 0;
	}
}
