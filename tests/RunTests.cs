using System.Linq;
using Xunit;

public class RunTests
{
	private readonly Game _game = new Game();
	private readonly GamePlay _run = GamePlay.instance;

	public RunTests()
	{
		// PLAY opens How to play, and OK at 420,280 starts the run.
		_game.Do("click 100 185", "frames 2", "click 420 280", "frames 2");
	}

	// an object of the slice on the screen's left, where Garfield stands
	private void AtGarfield(int anim, int type, float dx = 0f)
	{
		int c = xGameVar.CCount++;
		xGameVar.CMapType[c] = type;
		xGameVar.CANM[c] = anim;
		// CX counts from the slice's left edge, so the slice's screen x is taken off.
		xGameVar.CX[c] = xGameVar.GarfieldPosX + dx - Game.Get<float[]>(_run, "SliceX")[0];
		xGameVar.CY[c] = xGameVar.GarfieldPosY;
	}

	private void FlyingAtGarfield(int anim)
	{
		xGameVar.MissileActive[0] = 1;
		xGameVar.MissileANM[0] = anim;
		Game.Get<float[]>(_run, "MissileX")[0] = xGameVar.GarfieldPosX + 8f;
		Game.Get<float[]>(_run, "MissileY")[0] = xGameVar.GarfieldPosY;
	}

	[Fact]
	public void RunMovesOnAndGarfieldJumpsFromTheGround()
	{
		string start = _game.Screen();
		Assert.Contains("label 60,12 \"0000\"", start);
		Assert.Contains("sprite 50 70,232", start);
		Assert.Contains("music gameplay volume 100 loop playing", start);
		_game.Do("frames 40");
		Assert.True(xGameVar.LevelCurrentMeter > 7f);
		// After 40 frames the run has passed 7 m, and the counter shows it as 0008 with four
		// zero-padded digits.
		Assert.Contains("label 60,12 \"0008\"", _game.Screen());
		_game.Do("key Space 50");
		Assert.InRange(xGameVar.GarfieldPosY, 55f, 56f);
		Assert.Contains("sprite 51 70,55\n", _game.Screen());
		_game.Do("key Space", "frames 1");
		Assert.True(Game.Get<float>(_run, "GarfieldSpeedY") > -7f);
		_game.Do("frames 60");
		Assert.True(Game.Get<bool>(_run, "GarfieldOnFloor"));
		// a tap is a short hop
		_game.Do("key Space");
		// Screen y grows downward and the ground is at 232, so a minimum above 200 means a rise of
		// less than 32.
		float peak = xGameVar.GarfieldPosY;
		for (int i = 0; i < 20; i++)
		{
			_game.Do("frames 1");
			peak = System.Math.Min(peak, xGameVar.GarfieldPosY);
		}
		Assert.True(peak > 200f);
	}

	[Fact]
	public void RunGoesOnOverRefilledSlicesWhosePiecesScrollIn()
	{
		float[] slices = Game.Get<float[]>(_run, "SliceX");
		System.Func<(float x, float y)[]> pieces = () => Enumerable.Range(0, xGameVar.CCount).Where(j => xGameVar.CMapType[j] != 0 && xGameVar.CANM[j] != 366).Select(j => (slices[0] + xGameVar.CX[j], xGameVar.CY[j]))
			.Concat(Enumerable.Range(0, xGameVar.CCount2).Where(j => xGameVar.CMapType2[j] != 0 && xGameVar.CANM2[j] != 366).Select(j => (slices[1] + xGameVar.CX2[j], xGameVar.CY2[j]))).ToArray();
		(float x, float y)[] before = pieces();
		for (int i = 0; i < 600; i++)
		{
			xGameVar.GarfieldBonusActive = 4;
			Game.Set(_run, "BonusEndMeter", 999f);
			_game.Do("frames 1");
			// a piece on the screen was there, or past its right edge, the frame before (explosions, which a hit puts in place of pieces, aside)
			(float x, float y)[] now = pieces();
			Assert.All(now.Where(p => p.x < 460f), p => Assert.Contains(before, b => System.Math.Abs(b.x - xGameVar.BSpeed - p.x) < 0.01f && b.y == p.y));
			before = now;
		}
		// The two slices stay one screen width, 480, apart.
		Assert.Equal(480f, System.Math.Abs(slices[0] - slices[1]), 0);
		Assert.True(Game.Get<int>(_run, "newmap") >= 6);
		Assert.True(xGameVar.CCount > 0 && xGameVar.CCount2 > 0);
		// 2 is the state that a fall without floor ends the run in.
		Assert.NotEqual(2, xGameVar.GameAnimation);
	}

	[Fact]
	public void CoinIsTakenOnce()
	{
		AtGarfield(31, 1, 20f);
		// Two frames spent over the coin still count it once.
		_game.Do("frames 2");
		Assert.Equal(1, xGameVar.LevelCurrentCoin);
		Assert.Contains("label 448,15 \"0001\"", _game.Screen());
	}

	[Theory]
	[InlineData(328, 1, 0)]
	[InlineData(496, 0, 1)]
	public void PickUpsGiveALasagnaOrDoubleCoins(int anim, int lasagnas, int per2X)
	{
		FlyingAtGarfield(anim);
		_game.Do("frames 1");
		Assert.Equal((lasagnas, per2X, 0), (xGameVar.LasagneCount, xGameVar.Per2X, xGameVar.MissileActive[0]));
	}

	[Fact]
	public void BonusBoxStartsABonusThatItsUpgradeLengthens()
	{
		xGameVar.BONUS2_CURRENT = xGameVar.BONUS3_CURRENT = xGameVar.BONUS4_CURRENT = 1;
		xGameVar.BONUS1_CURRENT = 2;
		// The box picks a bonus at random, so the loop retries until it gives bonus 1.
		while (xGameVar.GarfieldBonusActive != 1)
		{
			xGameVar.GarfieldBonusActive = 0;
			AtGarfield(325, 2, 20f);
			_game.Do("frames 1");
			Assert.InRange(xGameVar.GarfieldBonusActive, 1, 4);
		}
		// With BONUS1_CURRENT at 2, the bonus lasts 200 m.
		Assert.Equal(200f, Game.Get<float>(_run, "BonusEndMeter") - xGameVar.LevelCurrentMeter, 0);
		// From 0.1 m short of the end, one frame finishes the bonus.
		xGameVar.LevelCurrentMeter = Game.Get<float>(_run, "BonusEndMeter") - 0.1f;
		_game.Do("frames 1");
		Assert.Equal(0, xGameVar.GarfieldBonusActive);
	}

	[Fact]
	public void SpeedGrowsWithTheMetresSinceTheStartOrTheLastHit()
	{
		// A count of 500 gives speed 6, and a hit under bonus 3 brings it back down to 4.
		Game.Set(_run, "BSpeedCount", 500f);
		_game.Do("frames 1");
		Assert.Equal(6f, xGameVar.BSpeed, 1);
		xGameVar.GarfieldBonusActive = 3;
		Game.Set(_run, "BonusEndMeter", 999f);
		AtGarfield(67, 2, 20f);
		_game.Do("frames 3");
		Assert.Equal(4f, xGameVar.BSpeed, 1);
	}

	[Fact]
	public void HitUnderABonusEndsItAndTheRunGoesOn()
	{
		xGameVar.GarfieldBonusActive = 3;
		Game.Set(_run, "BonusEndMeter", 999f);
		// the slice's 51st piece, as a long pattern with the pieces kept from the slice before holds
		xGameVar.CCount = 50;
		AtGarfield(67, 2, 20f);
		_game.Do("frames 2");
		Assert.Equal(0, xGameVar.GarfieldBonusActive);
		// 366 is the explosion that takes the hit piece's place.
		Assert.Contains(366, xGameVar.CANM);
		Assert.DoesNotContain(491, xGameVar.CANM.Take(xGameVar.CCount));
		_game.Do("frames 50");
		Assert.Equal((1, 0), (xGameVar.GameAnimation, xGameVar.GarfieldDieAnimation));
		Assert.True(xGameVar.GarfieldPosY < 100f);
	}

	[Fact]
	public void FallWithoutFloorEndsTheRun()
	{
		// Clearing every map type leaves no floor under Garfield.
		System.Array.Clear(xGameVar.CMapType);
		_game.Do("frames 60");
		Assert.Equal(2, xGameVar.GameAnimation);
		Assert.Equal(0, xGameVar.GarfieldDieAnimation);
	}

	[Fact]
	public void DeathLeadsToTheEndScreenWhichCountsAndAddsTheCoinsOnce()
	{
		xGameVar.TotalCoins = 5;
		xGameVar.LevelCurrentCoin = 7;
		// Per2X doubles the 7 coins to 14, which are added once to the total of 5.
		xGameVar.Per2X = 1;
		FlyingAtGarfield(448);
		_game.Do("frames 200");
		Assert.Equal(448, xGameVar.GarfieldDieAnimation);
		string end = _game.Screen();
		Assert.Contains("label 189,174 \"14\"", end);
		Assert.Contains("music endgame volume 100 once playing", end);
		Assert.Equal(5 + 14, xGameVar.TotalCoins);
		Assert.Equal(14, xGameVar.LevelCurrentCoin);
		Assert.Equal((int)xGameVar.LevelCurrentMeter, (int)xGameVar.Stats_BestDistance);
		_game.Do("key Return", "frames 1");
		Assert.Equal((0, 0, 0), (xGameVar.LevelCurrentCoin, xGameVar.Per2X, xGameVar.GameAnimation));
		Assert.Contains("label 60,12 \"0000\"", _game.Screen());
		// Restarting with Return does not add the 14 again.
		Assert.Equal(19, xGameVar.TotalCoins);
		FlyingAtGarfield(448);
		_game.Do("frames 200", "key Escape", "frames 1");
		// Escape on the end screen goes to the title, not to the quit dialog.
		Assert.StartsWith("screen Title\n", _game.Screen());
		Assert.DoesNotContain("quit dialog", _game.Screen());
	}

	[Fact]
	public void EndScreenListsTheMissionsWithTheirMarksAndANewRunShowsTheMarksInPlace()
	{
		xGameVar.Mission_Ok[0] = 1;
		FlyingAtGarfield(448);
		string end = _game.Do("frames 130", "screen");
		Assert.Contains("label 238,41 \"" + (string)VSLocalization.instance.ATXTL2("MISSIONS", "ARRAYMISSIONS")[0][xGameVar.Mission[0]]["TITLE"] + "\"", end);
		Assert.Contains("label 238,121 \"", end);
		Assert.Contains("sprite 140 185,-5", end);
		_game.Do("key Return", "frames 1");
		FlyingAtGarfield(448);
		_game.Do("frames 60", "key Return", "frames 1");
		Assert.Contains("sprite 139 50,50", _game.Screen());
	}

	[Fact]
	public void EscapePausesTheRunAndResumesItAndMenuLeads()
	{
		_game.Do("key Escape", "frames 20");
		float meter = xGameVar.LevelCurrentMeter;
		// While the run is paused, the metre does not move.
		string pause = _game.Do("frames 20", "screen");
		Assert.Equal(meter, xGameVar.LevelCurrentMeter);
		Assert.Contains("sprite 398 0,0", pause);
		Assert.Contains(" M LEFT\"", pause);
		_game.Do("key Escape", "frames 5");
		Assert.True(xGameVar.LevelCurrentMeter > meter);
		// 440,290 is the pause menu's way back to the title.
		_game.Do("key Escape", "click 440 290", "frames 1");
		Assert.StartsWith("screen Title\n", _game.Screen());
	}

	[Fact]
	public void MissionsDoneShowABannerAndTheNextSetFollows()
	{
		xGameVar.Mission[0] = 0;
		xGameVar.Mission[1] = 3;
		xGameVar.Mission[2] = 12;
		// These start just under 50 and 100 m, so one frame of skating completes missions 0 and 1,
		// while the third, started at 199, stays open.
		xGameVar.StartMeterSkate[0] = 49.9f;
		xGameVar.StartMeterSkate[1] = 99.9f;
		xGameVar.StartMeterSkate[2] = 199f;
		xGameVar.GarfieldBonusActive = 2;
		Game.Set(_run, "BonusEndMeter", 999f);
		_game.Do("frames 1");
		Assert.Equal(new[] { 1, 1, 0 }, xGameVar.Mission_Ok);
		string banner = _game.Do("frames 1", "screen");
		Assert.Contains("label 150,262 \"MISSION 1\"", banner);
		Assert.Contains("label 150,280 \"SKATE 50 M\"", banner);
		Assert.Contains("sprite 139 50,50", banner);
		Assert.Equal(0, xGameVar.CurrentMission);
		_game.Do("frames 20");
		Assert.Equal(1, xGameVar.CurrentMission);
		Assert.Equal(new[] { 0, 0, 0 }, xGameVar.Mission_Ok);
		int[] sets = Game.Get<int[]>(_run, "RandomMission");
		// The next set is the three entries after the current one in RandomMission.
		Assert.Equal(sets.Skip(xGameVar.MissionRandy + 3).Take(3), xGameVar.Mission);
	}
}
