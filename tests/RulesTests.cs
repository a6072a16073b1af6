using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RulesTests
{
	[Fact]
	public void ServerTimeShowsHoursMinutesSecondsWithoutPadding()
	{
		// 3723 s is 1 h, 2 min and 3 s, and no field is zero-padded.
		Assert.Equal("1:2:3", VSServerTime.intTimeToString(3723));
	}

	[Fact]
	public void ButtonTakesOnlyAPressAndReleaseBothInside()
	{
		Game game = new Game();
		// A press on PLAY at 100,185 with the release off it opens nothing, and neither does the
		// reverse; only a click opens a screen.
		Assert.StartsWith("screen Title", game.Do("drag 100 185 300 100", "screen"));
		Assert.StartsWith("screen Title", game.Do("drag 300 100 100 185", "screen"));
		Assert.StartsWith("screen HowToPlay", game.Do("click 100 185", "screen"));
	}

	[Fact]
	public void ScrollZoneFollowsADragWithinItsEndsAndADragIsNoTap()
	{
		Game game = new Game();
		xGameVar.TotalCoins = 5000;
		// Dragging right at the list's start leaves T-SHIRT in place, because the list stops at
		// its first item.
		game.Do("click 80 280", "click 85 117", "frames 40", "drag 300 150 400 150");
		Assert.Contains("label 200,205 \"T-SHIRT\"", game.Screen());
		for (int i = 0; i < 5; i++)
		{
			// Five long left drags go past the end, so the list stops with DOCTOR last, and no
			// drag opens a purchase.
			game.Do("drag 460 150 60 150");
		}
		string end = game.Screen();
		Assert.Contains("label 460,205 \"DOCTOR\"", end);
		Assert.DoesNotContain("alert open", end);
		Assert.Equal(5000, xGameVar.TotalCoins);
	}

	[Fact]
	public void AlertHoldsEveryOtherButtonAndAnswersWithTheButtonClicked()
	{
		Game game = new Game();
		xGameVar.TotalCoins = 5000;
		// The back button at 445,295 is clicked while the alert is open and must not act.
		game.Do("click 80 280", "click 85 117", "frames 40", "click 200 150", "click 445 295");
		Assert.Contains("screen GarfieldsLabsClothingBody", game.Screen());
		Assert.Contains("alert open", game.Screen());
		game.Do("click 180 210", "frames 1");
		Assert.DoesNotContain("alert open", game.Screen());
		Assert.Equal(1, xGameVar.GameLabsCurrentBody);
		Assert.Contains("screen GarfieldsLabs\n", game.Do("click 445 295", "frames 1", "screen"));
	}

	[Fact]
	public void AnimationShowsTheFrameOfItsSlotAndAdvancesIt()
	{
		new Game(toTitle: false);
		// Slot 0 shows a, b, c in turn, and b's frame has PosX 5, so b is drawn at 20 + 5 = 25.
		_Info[][] animInfo = { new[] { new _Info { VRam = 0 }, new _Info { VRam = 1, PosX = 5 }, new _Info { VRam = 2 } } };
		VSTEXTURE2D[] sprites = new[] { "a", "b", "c" }.Select(n => new VSTEXTURE2D { width = 10, height = 10, texture = new Texture2D(10, 10) { name = n } }).ToArray();
		VSAnimation animation = VSAnimation.instance;
		Drawn.frame.Clear();
		for (int i = 0; i < 4; i++)
		{
			animation.NorriliaAnimation(0, 20f, 30f, 0f, false, false, 255, 0, 5, animInfo, sprites);
		}
		animation.NorriliaAnimation(0, 20f, 30f, 0f, false, false, 255, -1, 5, animInfo, sprites);
		animation.NorriliaAnimation(0, 20f, 30f, 0f, false, false, 0, 0, 5, animInfo, sprites);
		animation.NorriliaAnimationSolo(0, 20f, 30f, 0f, false, false, 255, 0, 5, animInfo, sprites, 4);
		Assert.Equal(new[] { "a", "b", "c", "a", "b", "b" }, Drawn.frame.Select(d => d.what));
		Assert.Equal(25f, Drawn.frame[1].rect.x);
		Assert.Equal(300, animation.animControlTAB[5]);
		Assert.Equal(0f, animation.Apparition[9]);
		Assert.Equal(480f, animation.Apparition[49]);
		animation.resetAllAnimControl();
		Assert.Equal(0, animation.animControlTAB[5]);
	}

	[Fact]
	public void LocalizationReadsTextsArraysAndPaths()
	{
		new Game(toTitle: false);
		VSLocalization texts = VSLocalization.instance;
		Assert.Equal("GARFIELD'S LABS", texts.TXTL("TITLESCREEN", "GARFIELDSLABS"));
		Assert.Equal("SKATE", texts.TXTL2("BONUS", "BONUS2", "NAME"));
		Assert.Equal("513", texts.ATXTL("GLABFXANIM", 3));
		Assert.Equal(18, texts.ATXTLCNT("GLABBODYARRAY"));
		Assert.Equal("FLY 200 M AS SUPER GARFIELD", (string)texts.ATXTL2("MISSIONS", "ARRAYMISSIONS")[1][4]["TITLE"]);
		// An unknown key throws rather than giving an empty text.
		Assert.Throws<KeyNotFoundException>(() => texts.TXTL("TITLESCREEN", "NONE"));
	}

	[Theory]
	[InlineData(180f, 0, 0, 1, "FREE SPIN")]
	[InlineData(45f, 0, 3, 0, "3 LASAGNA")]
	[InlineData(23f, 200, 0, 0, "200 COINS")]
	[InlineData(52f, 50, 0, 0, "50 COINS")]
	[InlineData(225f, 1000, 0, 0, "1000 COINS")]
	public void WheelPrizeFollowsWhereItStops(float frameWheel, int coins, int lasagnas, int stars, string shown)
	{
		Game game = new Game();
		game.Do("click 320 275", "frames 2");
		GarfieldsSpinWheel wheel = GameObject.Find("GarfieldsSpinWheel").GetComponent<GarfieldsSpinWheel>();
		Game.Set(wheel, "btnSpinState", 0);
		// With so small a force the wheel stops next to frameWheel, and that prize goes onto a
		// fresh game's zero totals.
		Game.Set(wheel, "spinForce", 0.1f);
		Game.Set(wheel, "frameWheel", frameWheel);
		Game.Set(wheel, "addToScore", true);
		Assert.Contains("label 235,165 \"" + shown + "\"", game.Do("frames 120", "screen"));
		Assert.Equal((coins, lasagnas, stars), (xGameVar.TotalCoins, xGameVar.LasagneCount, xGameVar.Stats_WheelStars));
	}
}

public class NewObjectTests
{
	private readonly GamePlay _run;

	public NewObjectTests()
	{
		new Game(toTitle: false);
		_run = GamePlay.instance;
	}

	private void Slice(int newmap)
	{
		System.Array.Clear(xGameVar.MissileActive);
		System.Array.Clear(xGameVar.MissileANM);
		// CCount is set to 5 so that a slice which places nothing shows up as a count reset to 0.
		xGameVar.CCount = 5;
		Game.Set(_run, "newmap", newmap - 1);
		Game.Call(_run, "NewObject");
	}

	[Fact]
	public void FirstSlicesAreEmptyThenAPatternByDistance()
	{
		Slice(1);
		Assert.Equal(0, xGameVar.CCount);
		Slice(2);
		Assert.True(xGameVar.CCount > 0);
	}

	[Fact]
	public void MissilesComeEveryFifthSliceThenEveryFourth()
	{
		Slice(5);
		Assert.Contains(1, xGameVar.MissileActive);
		Slice(6);
		Assert.DoesNotContain(1, xGameVar.MissileActive);
		Slice(24);
		Assert.Contains(1, xGameVar.MissileActive);
		Slice(25);
		Assert.DoesNotContain(1, xGameVar.MissileActive);
	}

	[Fact]
	public void EveryTenthSliceBringsAPickUpAndNoSecondDoubleCoins()
	{
		xGameVar.Per2X = 1;
		for (int i = 0; i < 5; i++)
		{
			// The slice is repeated because the pick-up is random; with double coins already
			// active, slice 30 always gives the lasagna (328) and never 496.
			Slice(30);
			Assert.Contains(328f, xGameVar.MissileANM);
			Assert.DoesNotContain(496f, xGameVar.MissileANM);
		}
	}

	[Fact]
	public void SkateBonusFillsEveryOtherSliceWithItsOwnPatterns()
	{
		xGameVar.GarfieldBonusActive = 2;
		Slice(13);
		Assert.Equal(0, xGameVar.CCount);
		for (int i = 0; i < 5; i++)
		{
			Slice(12);
			Assert.True(xGameVar.CCount > 0);
			Assert.All(xGameVar.CANM.Take(xGameVar.CCount), anim => Assert.Contains(anim, new[] { 31, 470, 471, 481, 482, 493 }));
		}
	}
}
