/*
 * Shows an upgrade shop for four bonuses whose levels are stored in xGameVar.BONUS1_CURRENT to
 * BONUS4_CURRENT, each rising by purchase up to 2. Names, level titles and prices come from the
 * localization table under BONUS/BONUSn, with LEVEL rows indexed by level. Update polls the four
 * buy buttons and compares coins with the next level's price. It then opens a confirmation
 * AlertView whose callback raises the level and deducts the price. OnPostRender and OnGUI redraw
 * panels and labels from the current levels and slide them in with VSAnimation.Apparition indexed
 * by _apparition.
 */
using System;
using UnityEngine;

public class GarfieldsUpgradeBonus : MonoBehaviour
{
	/// <summary>
	/// Slide-in index, set to 39 on enable and counted down in Update.
	/// </summary>
	private int _apparition;

	/// <summary>
	/// Entries 0 to 3 are the buy buttons for bonuses 1 to 4, placed top-left, top-right,
	/// bottom-left and bottom-right. Entry 4 sits under the BACK label drawn in OnGUI and is
	/// handled outside the buy loop.
	/// </summary>
	private VSButton[] buttons = new VSButton[5]
	{
		new VSButton(new Rect(100f, 115f, 120f, 50f), 0),
		new VSButton(new Rect(340f, 115f, 120f, 50f), 0),
		new VSButton(new Rect(99f, 222f, 120f, 50f), 0),
		new VSButton(new Rect(340f, 220f, 120f, 50f), 0),
		new VSButton(new Rect(350f, 270f, 185f, 50f), 1)
	};

	/// <summary>
	/// Resets the animation counters and restarts the slide-in from index 39.
	/// </summary>
	private void OnEnable()
	{
		VSAnimation.instance.resetAllAnimControl();
		_apparition = 39;
	}

	/// <summary>
	/// Draws the background and the four bonus panels. For each bonus still below level 2 it also
	/// draws an upgrade panel (sprite 444) and an icon (sprite 31). Left-column panels subtract
	/// Apparition[_apparition] from x and right-column panels add it, so the two columns move in
	/// opposite directions.
	/// </summary>
	private void OnPostRender()
	{
		VSAnimation.instance.NorriliaAnimation(1, 0f, -150f, 0f, negative: false, flip: false, 255, 0, 1, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(392, -31f, -3f, 1f, negative: false, flip: false, 255, 0, 2, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(30, 432f, 15f, 2f, negative: false, flip: false, 255, 0, 3, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(393, 0f, 63f, 3f, negative: false, flip: false, 255, 0, 4, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(394, 240f, 63f, 4f, negative: false, flip: false, 255, 0, 5, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(395, 0f, 170f, 5f, negative: false, flip: false, 255, 0, 6, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		VSAnimation.instance.NorriliaAnimation(396, 238f, 171f, 6f, negative: false, flip: false, 255, 0, 7, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		// Level 2 is the highest level a purchase can reach, so a maxed bonus loses its upgrade
		// panel.
		if (xGameVar.BONUS1_CURRENT < 2)
		{
			VSAnimation.instance.NorriliaAnimation(444, 101f - VSAnimation.instance.Apparition[_apparition], 105f, 7f, negative: false, flip: false, 255, 0, 8, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			VSAnimation.instance.NorriliaAnimation(31, 189f, 133f, 7f, negative: false, flip: false, 255, 0, 21, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		if (xGameVar.BONUS2_CURRENT < 2)
		{
			VSAnimation.instance.NorriliaAnimation(444, 341f + VSAnimation.instance.Apparition[_apparition], 105f, 7f, negative: false, flip: false, 255, 0, 9, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			VSAnimation.instance.NorriliaAnimation(31, 431f, 134f, 7f, negative: false, flip: false, 255, 0, 22, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		if (xGameVar.BONUS3_CURRENT < 2)
		{
			VSAnimation.instance.NorriliaAnimation(444, 100f - VSAnimation.instance.Apparition[_apparition], 213f, 7f, negative: false, flip: false, 255, 0, 11, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			VSAnimation.instance.NorriliaAnimation(31, 189f, 242f, 7f, negative: false, flip: false, 255, 0, 23, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		if (xGameVar.BONUS4_CURRENT < 2)
		{
			VSAnimation.instance.NorriliaAnimation(444, 341f + VSAnimation.instance.Apparition[_apparition], 213f, 7f, negative: false, flip: false, 255, 0, 10, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			VSAnimation.instance.NorriliaAnimation(31, 431f, 243f, 7f, negative: false, flip: false, 255, 0, 24, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
		VSAnimation.instance.NorriliaAnimation(302, 397f, 276f, 7f, negative: false, flip: false, 255, 0, 12, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
	}

	private void Update()
	{
		// This variable is declared outside the loop, so every AlertView callback created below
		// captures this one variable. Each callback reads the value it holds when the callback
		// runs, not when the alert opened.
		int currentBonus;
		// The clamp runs before the decrement at the end of Update, so between frames _apparition
		// settles at 8, and that is the value the render and GUI methods read.
		if (_apparition < 9)
		{
			_apparition = 9;
		}
		VSGui.instance.ButtonWithAction(buttons[4]);
		// Length - 1 leaves out entry 4.
		for (int i = 0; i < buttons.Length - 1; i++)
		{
			if (!VSGui.instance.Button(buttons[i]))
			{
				continue;
			}
			currentBonus = i;
			// This variable is declared inside the loop, so each callback keeps the level seen
			// when its button was pressed and uses it to pick the price it deducts.
			int xVarCurBonus = 0;
			switch (currentBonus)
			{
			case 0:
				xVarCurBonus = xGameVar.BONUS1_CURRENT;
				break;
			case 1:
				xVarCurBonus = xGameVar.BONUS2_CURRENT;
				break;
			case 2:
				xVarCurBonus = xGameVar.BONUS3_CURRENT;
				break;
			case 3:
				xVarCurBonus = xGameVar.BONUS4_CURRENT;
				break;
			}
			// A bonus at level 2 has no next level, so its button does nothing.
			if (xVarCurBonus + 1 >= 3)
			{
				continue;
			}
			// The next level's price is read as a string and parsed with Convert.ToInt32, which
			// throws on non-numeric text. For example, at level 0 LEVEL[1]["PRICE"] is compared
			// with TotalCoins.
			if (xGameVar.TotalCoins >= Convert.ToInt32((string)VSLocalization.instance.ATXTL2("BONUS", "BONUS" + (currentBonus + 1), "LEVEL")[xVarCurBonus + 1]["PRICE"]))
			{
				// Only button index 0 buys. The callback does not recheck TotalCoins; it raises
				// the level and then subtracts the price of row xVarCurBonus + 1.
				VSGui.instance.AlertView(2, VSLocalization.instance.TXTL("ALERTMESSAGE", "BUYTITLE"), VSLocalization.instance.TXTL("ALERTMESSAGE", "BUYQUESTION"), delegate(int btn)
				{
					if (btn == 0)
					{
						switch (currentBonus)
						{
						case 0:
							xGameVar.BONUS1_CURRENT++;
							break;
						case 1:
							xGameVar.BONUS2_CURRENT++;
							break;
						case 2:
							xGameVar.BONUS3_CURRENT++;
							break;
						case 3:
							xGameVar.BONUS4_CURRENT++;
							break;
						}
						xGameVar.TotalCoins -= Convert.ToInt32((string)VSLocalization.instance.ATXTL2("BONUS", "BONUS" + (currentBonus + 1), "LEVEL")[xVarCurBonus + 1]["PRICE"]);
					}
				}, VSLocalization.instance.TXTL("ALERTMESSAGE", "OK"), VSLocalization.instance.TXTL("ALERTMESSAGE", "CANCEL"));
			}
			else
			{
				// This alert has a single button and an empty callback, so it changes nothing.
				VSGui.instance.AlertView(1, VSLocalization.instance.TXTL("ALERTMESSAGE", "NOTENOUGHCOINS"), string.Empty, delegate
				{
				}, VSLocalization.instance.TXTL("ALERTMESSAGE", "OK"), string.Empty);
			}
		}
		_apparition--;
	}

	/// <summary>
	/// Labels are drawn only on Repaint, because Unity calls OnGUI for several event types each
	/// frame.
	/// </summary>
	private void OnGUI()
	{
		if (Event.current.type.Equals(EventType.Repaint))
		{
			// The back label moves horizontally, while the title and coin count move vertically
			// with Apparition[_apparition].
			VSGui.instance.VSLabel(445f + VSAnimation.instance.Apparition[_apparition], 285f, 25, VSLocalization.instance.TXTL("GARFIELDLABS", "BACK"));
			VSGui.instance.VSLabel(135f, 15f - VSAnimation.instance.Apparition[_apparition], 25, VSLocalization.instance.TXTL("BONUS", "UPGBONUS"));
			VSGui.instance.VSLabel(420f, 20f - VSAnimation.instance.Apparition[_apparition], 25, string.Empty + xGameVar.TotalCoins, TextAnchor.MiddleRight);
			// Raises the current and next rows, and the top-row prices, by 5 pixels. The
			// bottom-row prices at y 245 are not shifted.
			int shiftY = 5;
			string nameLabel = VSLocalization.instance.TXTL2("BONUS", "BONUS1", "NAME");
			// Relies on BONUS1_CURRENT being a valid LEVEL row index.
			string currentLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS1", "LEVEL")[xGameVar.BONUS1_CURRENT]["TITLE"];
			string nextLabel;
			string priceLabel;
			// At level 2 the next title and price are blank and the UPGRADE label is skipped.
			// Otherwise they come from row level + 1, so level 1 shows row 2.
			if (xGameVar.BONUS1_CURRENT + 1 >= 3)
			{
				nextLabel = string.Empty;
				priceLabel = string.Empty;
			}
			else
			{
				nextLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS1", "LEVEL")[xGameVar.BONUS1_CURRENT + 1]["TITLE"];
				priceLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS1", "LEVEL")[xGameVar.BONUS1_CURRENT + 1]["PRICE"];
				VSGui.instance.VSLabel(144f - VSAnimation.instance.Apparition[_apparition], 120f, 17, VSLocalization.instance.TXTL("BONUS", "UPGRADE"), TextAnchor.MiddleCenter, Color.yellow);
			}
			VSGui.instance.VSLabel(145f - VSAnimation.instance.Apparition[_apparition], 55f, 18, nameLabel, TextAnchor.MiddleCenter, Color.yellow);
			VSGui.instance.VSLabel(100f - VSAnimation.instance.Apparition[_apparition], 79 - shiftY, 10, currentLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(100f - VSAnimation.instance.Apparition[_apparition], 100 - shiftY, 10, nextLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(110f - VSAnimation.instance.Apparition[_apparition], 142 - shiftY, 17, priceLabel, TextAnchor.MiddleLeft, Color.yellow);
			// Bonus 2 repeats the same steps in the right column, at x 345–390.
			nameLabel = VSLocalization.instance.TXTL2("BONUS", "BONUS2", "NAME");
			currentLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS2", "LEVEL")[xGameVar.BONUS2_CURRENT]["TITLE"];
			if (xGameVar.BONUS2_CURRENT + 1 >= 3)
			{
				nextLabel = string.Empty;
				priceLabel = string.Empty;
			}
			else
			{
				nextLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS2", "LEVEL")[xGameVar.BONUS2_CURRENT + 1]["TITLE"];
				priceLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS2", "LEVEL")[xGameVar.BONUS2_CURRENT + 1]["PRICE"];
				VSGui.instance.VSLabel(386f - VSAnimation.instance.Apparition[_apparition], 120f, 17, VSLocalization.instance.TXTL("BONUS", "UPGRADE"), TextAnchor.MiddleCenter, Color.yellow);
			}
			VSGui.instance.VSLabel(390f - VSAnimation.instance.Apparition[_apparition], 55f, 18, nameLabel, TextAnchor.MiddleCenter, Color.yellow);
			VSGui.instance.VSLabel(345f - VSAnimation.instance.Apparition[_apparition], 79 - shiftY, 10, currentLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(345f - VSAnimation.instance.Apparition[_apparition], 100 - shiftY, 10, nextLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(350f - VSAnimation.instance.Apparition[_apparition], 142 - shiftY, 17, priceLabel, TextAnchor.MiddleLeft, Color.yellow);
			// Bonus 3 uses the left column's x positions on the lower row, near y 163–245.
			nameLabel = VSLocalization.instance.TXTL2("BONUS", "BONUS3", "NAME");
			currentLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS3", "LEVEL")[xGameVar.BONUS3_CURRENT]["TITLE"];
			if (xGameVar.BONUS3_CURRENT + 1 >= 3)
			{
				nextLabel = string.Empty;
				priceLabel = string.Empty;
			}
			else
			{
				nextLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS3", "LEVEL")[xGameVar.BONUS3_CURRENT + 1]["TITLE"];
				priceLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS3", "LEVEL")[xGameVar.BONUS3_CURRENT + 1]["PRICE"];
				VSGui.instance.VSLabel(144f - VSAnimation.instance.Apparition[_apparition], 230f, 17, VSLocalization.instance.TXTL("BONUS", "UPGRADE"), TextAnchor.MiddleCenter, Color.yellow);
			}
			VSGui.instance.VSLabel(145f - VSAnimation.instance.Apparition[_apparition], 163f, 18, nameLabel, TextAnchor.MiddleCenter, Color.yellow);
			VSGui.instance.VSLabel(100f - VSAnimation.instance.Apparition[_apparition], 188 - shiftY, 10, currentLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(100f - VSAnimation.instance.Apparition[_apparition], 210 - shiftY, 10, nextLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(110f - VSAnimation.instance.Apparition[_apparition], 245f, 17, priceLabel, TextAnchor.MiddleLeft, Color.yellow);
			// Bonus 4 uses bonus 2's x positions on the lower row.
			nameLabel = VSLocalization.instance.TXTL2("BONUS", "BONUS4", "NAME");
			currentLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS4", "LEVEL")[xGameVar.BONUS4_CURRENT]["TITLE"];
			if (xGameVar.BONUS4_CURRENT + 1 >= 3)
			{
				nextLabel = string.Empty;
				priceLabel = string.Empty;
			}
			else
			{
				nextLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS4", "LEVEL")[xGameVar.BONUS4_CURRENT + 1]["TITLE"];
				priceLabel = (string)VSLocalization.instance.ATXTL2("BONUS", "BONUS4", "LEVEL")[xGameVar.BONUS4_CURRENT + 1]["PRICE"];
				VSGui.instance.VSLabel(386f - VSAnimation.instance.Apparition[_apparition], 230f, 17, VSLocalization.instance.TXTL("BONUS", "UPGRADE"), TextAnchor.MiddleCenter, Color.yellow);
			}
			VSGui.instance.VSLabel(390f - VSAnimation.instance.Apparition[_apparition], 163f, 18, nameLabel, TextAnchor.MiddleCenter, Color.yellow);
			VSGui.instance.VSLabel(345f - VSAnimation.instance.Apparition[_apparition], 188 - shiftY, 10, currentLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(345f - VSAnimation.instance.Apparition[_apparition], 210 - shiftY, 10, nextLabel, TextAnchor.MiddleLeft, Color.yellow);
			VSGui.instance.VSLabel(350f - VSAnimation.instance.Apparition[_apparition], 245f, 17, priceLabel, TextAnchor.MiddleLeft, Color.yellow);
		}
	}
}
