/*
 * Shows a how-to-play screen. On enable it resets animation state. Each post-render draws two
 * sprite animations, Update polls the OK button, and OnGUI draws the title, description and OK
 * text, with the OK label inside the button's rectangle.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour
{
	private int _apparition;

	private VSButton _okButton = new VSButton(new Rect(350f, 255f, 190f, 67f), 11);

	private void OnEnable()
	{
		VSAnimation.instance.resetAllAnimControl();
		// Starts a countdown at 39 that Update lowers by one each frame.
		_apparition = 39;
	}

	private void OnPostRender()
	{
		VSAnimation.instance.NorriliaAnimation(460, -54f, -40f, 0f, negative: false, flip: false, 255, 0, 1, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(302, 400f, 267f, 1f, negative: false, flip: false, 255, 0, 2, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
	}

	private void Update()
	{
		// This clamp stops the value at 8: from 39 it falls to 8, then each later frame resets it
		// to 9 and lowers it back to 8.
		if (_apparition < 9)
		{
			_apparition = 9;
		}
		VSGui.instance.ButtonWithAction(_okButton);
		_apparition--;
	}

	private void OnGUI()
	{
		// OnGUI runs several times per frame for layout and input, so labels are drawn only on the
		// Repaint event.
		if (Event.current.type.Equals(EventType.Repaint))
		{
			VSGui.instance.VSLabel(230f, 39f, 30, VSLocalization.instance.TXTL("HOWTOPLAY", "HOWTOPLAY"), TextAnchor.MiddleCenter, new Color(1f, 1f, 0f));
			VSGui.instance.VSLabel(135f, 70f, 21, VSLocalization.instance.TXTL("HOWTOPLAY", "DESCRIPTION"), TextAnchor.UpperLeft, new Color(1f, 1f, 1f));
			VSGui.instance.VSLabel(420f, 275f, 25, VSLocalization.instance.TXTL("HOWTOPLAY", "OK"), TextAnchor.MiddleCenter, new Color(1f, 1f, 1f));
		}
	}
}
