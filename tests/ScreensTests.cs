/*
 * Drives the whole game through a text harness: each Game.Do call runs commands such as clicks,
 * key or button presses, frame and clock advances, and returns the text of any "screen" dumps. The
 * tests check screen changes, dialogs, shop purchases, bonus upgrades, the wheel and the position
 * of the quit cross by matching substrings of that text. They also set and read xGameVar fields
 * through the type itself, so coin totals and owned items are arranged before the clicks and
 * checked after them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreensTests
{
	[Fact]
	public void SplashShowsTheLogoThenTheStudioThenTheTitle()
	{
		// The game reads its Config folder from this temporary data directory, so the splash can
		// be given a logo file without touching real game data.
		string data = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(data, "Config"));
		// A 24-byte buffer with two bytes set is written as logo.png; the splash only needs a file
		// it can load to show the image step.
		byte[] png = new byte[24];
		png[19] = 200;
		png[23] = 100;
		File.WriteAllBytes(Path.Combine(data, "Config", "logo.png"), png);
		Game game = new Game(data, toTitle: false);
		// Frame counts add up across Do calls: the logo shows at 30 frames, the studio splash by
		// 210 and the title by 410. The "alpha 0." match accepts any fade value below one.
		Assert.Contains("sprite image 80,80 alpha 0.", game.Do("frames 30", "screen"));
		Assert.Contains("sprite splash 120,80", game.Do("frames 180", "screen"));
		string title = game.Do("frames 200", "screen");
		Assert.Contains("screen Title", title);
		Assert.Contains("label 110,172 \"PLAY\"", title);
		Assert.Contains("music music volume 100 loop playing", title);
	}

	[Fact]
	public void SplashWithoutLogoShowsOnlyTheStudio()
	{
		// Without a logo the studio splash comes first, and the title is reached by 190 frames,
		// well before the 410 needed when the logo is shown.
		Game game = new Game(toTitle: false);
		Assert.Contains("sprite splash", game.Do("frames 30", "screen"));
		Assert.Contains("screen Title", game.Do("frames 160", "screen"));
	}

	[Theory]
	[InlineData("click 450 200", "Title")]
	[InlineData("click 400 250", "Title")]
	public void TitleButtonsOpenTheirScreens(string click, string screen)
	{
		Game game = new Game();
		// Requiring the newline straight after the screen name means a screen whose name only
		// starts with the expected one would fail.
		Assert.StartsWith("screen " + screen + "\n", game.Do(click, "frames 2", "screen"));
	}

	[Fact]
	public void MusicAndSoundSwitchOffAndOn()
	{
		Game game = new Game();
		// The first click turns the music off and the second the sound. Each switch shows sprite
		// 336 at its own position, and the music keeps playing at volume 0 instead of stopping.
		string off = game.Do("click 405 305", "click 450 305", "screen");
		Assert.Contains("sprite 336 440,290", off);
		Assert.Contains("sprite 336 393,290", off);
		Assert.Contains("music music volume 0 loop playing", off);
		Assert.Equal(0, xGameVar.Son);
		string on = game.Do("click 405 305", "click 450 305", "screen");
		Assert.DoesNotContain("sprite 336", on);
		Assert.Contains("music music volume 100", on);
		Assert.Equal(100, xGameVar.Son);
	}

	[Fact]
	public void QuitDialogBlocksTheMenuUntilNoAndEndsOnYes()
	{
		Game game = new Game();
		// While the dialog is open, the click on the How To Play button is swallowed and the
		// screen stays Title.
		string open = game.Do("key Escape", "click 100 185", "screen");
		Assert.StartsWith("screen Title", open);
		Assert.Contains("quit dialog: \"Do you really want to exit the game?\" \"Yes\" \"No\"", open);
		game.Do("press Text_Non");
		// The frame after "No" lets the dialog close before the same click is tried again.
		Assert.StartsWith("screen HowToPlay", game.Do("frames 1", "click 100 185", "frames 1", "screen"));
		Assert.DoesNotContain("quit dialog", game.Do("key Escape", "screen"));
		// Croix is hidden on How To Play, and pressing a button that is not shown only reports it.
		Assert.Equal("not shown: Croix\n", game.Do("press Croix"));
		// A fresh Game has the Croix cross visible on the title, so pressing it opens the dialog
		// the same way Escape does.
		game = new Game();
		Assert.Contains("quit dialog:", game.Do("press Croix", "frames 1", "screen"));
		Assert.False(game.player.quit);
		game.Do("press Text_Oui");
		Assert.True(game.player.quit);
	}

	[Fact]
	public void HowToPlayShowsItsTextsAndOkStartsTheRun()
	{
		Game game = new Game();
		string howTo = game.Do("click 100 185", "frames 2", "screen");
		Assert.Contains("label 230,39 \"HOW TO PLAY\"", howTo);
		Assert.Contains("Avoid obstacles and missiles!", howTo);
		Assert.StartsWith("screen GamePlay", game.Do("click 420 280", "frames 2", "screen"));
	}

	[Theory]
	[InlineData("click 227 292", "GarfieldsUpgradeBonus", "click 445 295")]
	[InlineData("click 85 62", "GarfieldsLabs", "frames 1")]
	public void LabsButtonsOpenTheirScreensAndBackReturns(string click, string screen, string back)
	{
		Game game = new Game();
		string labs = game.Do("click 80 280", "frames 40", "screen");
		// The coin label reads 0 because no coins were set before the labs were opened.
		Assert.Contains("label 410,15 \"0\"", labs);
		Assert.Contains("music labs volume 100 loop playing", labs);
		Assert.StartsWith("screen " + screen + "\n", game.Do(click, "frames 2", "screen"));
		Assert.StartsWith("screen GarfieldsLabs\n", game.Do(back, "frames 2", "screen"));
		Assert.StartsWith("screen Title\n", game.Do("click 450 290", "frames 2", "screen"));
	}

	[Fact]
	public void BodyItemsAreBoughtSelectedOrRefused()
	{
		Game game = new Game();
		xGameVar.TotalCoins = 260;
		// Clicks at 300 210 answer no, 180 210 answer yes and 240 210 close the alert. Items cost
		// 100 (260 to 160) and 150 (160 to 10), and the item at 470 150 costs more than the 10
		// left.
		game.Do("click 80 280", "click 85 117", "frames 40");
		Assert.Contains("Do you want to buy", game.Do("click 200 150", "screen"));
		game.Do("click 300 210");
		Assert.Equal(260, xGameVar.TotalCoins);
		game.Do("click 200 150", "click 180 210");
		Assert.Equal(160, xGameVar.TotalCoins);
		Assert.Equal(1, xGameVar.cBody[1]);
		Assert.Equal(1, xGameVar.GameLabsCurrentBody);
		game.Do("click 330 150", "click 180 210");
		Assert.Equal(10, xGameVar.TotalCoins);
		Assert.Equal(2, xGameVar.GameLabsCurrentBody);
		Assert.Contains("label 240,110 \"Not enough coins!\"", game.Do("click 470 150", "screen"));
		// Clicking an item that is already owned selects it again at no cost, so the body goes
		// back to 1.
		game.Do("click 240 210", "click 200 150");
		Assert.Equal(0, xGameVar.cBody[6]);
		Assert.Equal(1, xGameVar.GameLabsCurrentBody);
		Assert.DoesNotContain("alert open", game.Screen());
		Assert.Contains("sprite 312 198,125", game.Do("click 445 295", "frames 2", "screen"));
	}

	[Fact]
	public void FxIsBoughtAndShowsOnGarfield()
	{
		Game game = new Game();
		xGameVar.TotalCoins = 1000;
		// Two effects are bought for all 1000 coins. Entry 0 of cSpecialFx was already owned, and
		// the last one bought, 3, becomes the current effect.
		game.Do("click 80 280", "click 85 172", "frames 40", "click 330 150", "click 180 210", "click 470 150", "click 180 210");
		Assert.Equal(new[] { 1, 0, 1, 1, 0, 0, 0, 0 }, xGameVar.cSpecialFx);
		Assert.Equal(0, xGameVar.TotalCoins);
		Assert.Equal(3, xGameVar.GameLabsCurrentFx);
		Assert.Contains("sprite 513 198,125", game.Do("click 445 295", "frames 2", "screen"));
	}

	[Fact]
	public void BonusIsUpgradedToItsLastLevel()
	{
		Game game = new Game();
		xGameVar.TotalCoins = 2100;
		// The first upgrade of bonus 2 costs 500 (2100 to 1600) and the second costs 1500 (1600 to
		// 100).
		game.Do("click 80 280", "click 227 292", "frames 40", "click 400 140", "click 180 210");
		Assert.Equal(1, xGameVar.BONUS2_CURRENT);
		Assert.Equal(1600, xGameVar.TotalCoins);
		Assert.Contains("label 345,95 \"LEVEL 3: 200 m\"", game.Screen());
		game.Do("click 400 140", "click 180 210");
		Assert.Equal(2, xGameVar.BONUS2_CURRENT);
		Assert.Equal(100, xGameVar.TotalCoins);
		string last = game.Do("frames 1", "screen");
		// At the last level the label moves up from y 95 to 74, and the UPGRADE label is no longer
		// drawn.
		Assert.Contains("label 345,74 \"LEVEL 3: 200 m\"", last);
		Assert.DoesNotContain("label 386,120 \"UPGRADE\"", last);
		// its button, hidden now, does nothing
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		game.Do("click 400 140");
		Console.SetError(stderr);
		Assert.Equal(string.Empty, errors.ToString());
		Assert.DoesNotContain("alert open", game.Screen());
		Assert.Contains("Not enough coins!", game.Do("click 160 140", "screen"));
		game.Do("click 240 210");
		Assert.Equal(0, xGameVar.BONUS1_CURRENT);
	}

	[Fact]
	public void WheelSpinsWithAStarFromTheCountdownAndAddsThePrize()
	{
		Game game = new Game();
		// The countdown starts just under a day; moving the clock on by 86400 seconds ends it and
		// adds one wheel star.
		Assert.Contains("label 317,295 \"23:59:", game.Screen());
		game.Do("time 86400", "frames 1");
		Assert.Equal(1, xGameVar.Stats_WheelStars);
		Assert.Contains("label 297,249 \"1\"", game.Do("frames 1", "screen"));
		Assert.Contains("label 235,228 \"SPIN\"", game.Do("click 320 275", "frames 2", "screen"));
		game.Do("click 237 255");
		Assert.Equal(0, xGameVar.Stats_WheelStars);
		// 1500 frames give the wheel time to stop. The prize text must match whichever reward went
		// up: coins, lasagna, or a free spin that brings the SPIN button back.
		string won = game.Do("frames 1500", "screen");
		Assert.Contains("label 231,119 \"YOU WIN!\"", won);
		string prize = won.Split("label 235,165 \"")[1].Split('"')[0];
		Assert.Equal(prize, xGameVar.TotalCoins > 0 ? xGameVar.TotalCoins + " COINS" : xGameVar.LasagneCount > 0 ? xGameVar.LasagneCount + " LASAGNA" : "FREE SPIN");
		string next = game.Do("click 238 243", "frames 2", "screen");
		Assert.Equal(prize == "FREE SPIN", next.Contains("\"SPIN\""));
		Assert.StartsWith("screen Title", game.Do("click 430 280", "frames 2", "screen"));
	}

	[Fact]
	public void CrossKeepsToTheEdgeOfTheQuitView()
	{
		Game game = new Game();
		GameObject cross = GameObject.Find("Croix");
		// With the default alignment the cross sits 2.15 units right of the base x. The last
		// argument compares to four decimal places.
		Assert.Equal(-58.47686f + 2.4f - 0.1f - 0.15f, cross.transform.position.x, 4);
		cross.GetComponent<AutoResolution>().alignment = AutoResolution.Alignment.Left;
		game.Do("frames 1");
		// Switching to Left alignment and running one frame moves the cross the same 2.15 units to
		// the left of the base x.
		Assert.Equal(-58.47686f - 2.4f + 0.1f + 0.15f, cross.transform.position.x, 4);
	}
}
