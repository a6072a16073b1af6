/*
 * A rectangle in the 480x320 layout plus the action ButtonPressed takes when it is clicked;
 * originX keeps the starting x.
 */
using UnityEngine;

public class VSButton
{
	public Rect buttonRect;
	public float originX;
	public int action;

	public VSButton(Rect rect, int action)
	{
		buttonRect = rect;
		originX = rect.x;
		this.action = action;
	}
}
