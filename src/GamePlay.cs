/*
 * Runs the endless-run gameplay as a Unity component. The ground is two 480-wide slices that
 * scroll left and take turns being refilled from numbered patterns, while flying objects live in
 * ten separate slots. The runner jumps, lands, collects and dies against both. Most state is
 * shared through xGameVar's static arrays and counters: NewObject and kaddObject fill them, Update
 * moves and tests them each frame, and OnPostRender and OnGUI draw them. OnEnable calls StartRun,
 * which lays down slice 0 before NewObject fills slice 1. While paused or dying, Update returns
 * early and both render callbacks switch to the pause or end screen.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GamePlay : MonoBehaviour
{
	/// <summary>
	/// Only PLAY is ever assigned, by StartRun. Whether the end screen shows is decided by
	/// EndScreenShown from GameAnimation and GarfieldPosY, not by this value.
	/// </summary>
	public enum GameState
	{
		PLAY,
		END_SCREEN
	}

	/// <summary>
	/// Awake points this at the component so other code can reach it as GamePlay.instance. If more
	/// than one instance wakes, the last one wins.
	/// </summary>
	public static GamePlay instance;

	/// <summary>
	/// Each slot holds its own index, so CoinsTab[VSRAND2(0, 9)] in NewObject is an even pick from
	/// 0 to 9, stored in xGameVar.CTabRandom.
	/// </summary>
	private int[] CoinsTab = new int[10] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
	// map patterns of NewObject, by distance
	private int[] Level0 = new int[32] { 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 70, 61, 62, 63, 64, 150, 151, 152, 153, 154, 155, 156, 68, 69 };
	/// <summary>
	/// Used when newmap is 15 to 29. NewObject picks an entry with VSRAND2(0, 31), so each of the
	/// 32 slots is equally likely.
	/// </summary>
	private int[] Level1 = new int[32] { 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 80, 61, 62, 63, 64, 68, 69, 70, 71, 81, 73, 74, 82, 76 };
	/// <summary>
	/// Used when newmap is 30 to 39, picked the same way as Level0 and Level1.
	/// </summary>
	private int[] Level2 = new int[32] { 53, 54, 55, 56, 57, 58, 59, 42, 61, 62, 63, 64, 68, 69, 70, 71, 43, 73, 74, 44, 76, 77, 80, 81, 82, 150, 151, 152, 153, 154, 155, 156 };
	/// <summary>
	/// Used from newmap 40 on. It holds the same 32 numbers in the same order as Level2.
	/// </summary>
	private int[] Level3 = new int[32] { 53, 54, 55, 56, 57, 58, 59, 42, 61, 62, 63, 64, 68, 69, 70, 71, 43, 73, 74, 44, 76, 77, 80, 81, 82, 150, 151, 152, 153, 154, 155, 156 };
	// missile patterns of NewObject, by distance
	private int[] Level1M = new int[22] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
	/// <summary>
	/// Used when newmap is 20 to 39 and divisible by 4; Level1M covers 2 to 19 when divisible by 5.
	/// Entries are picked with VSRAND2(0, 21).
	/// </summary>
	private int[] Level2M = new int[22] { 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
	/// <summary>
	/// Used from newmap 40 on, every fourth pattern. Its values 20 to 41 reach the last cases of
	/// NewObject's missile switch.
	/// </summary>
	private int[] Level3M = new int[22] { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41 };
	// items of a mission group, three a set
	private int[] RandomMission = new int[60] { 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2, 6, 1, 5, 0, 4, 8, 3, 7, 2 };
	// the meters a mission item asks for in group 0; group g asks g + 1 times as many
	private int[] MissionTarget = new int[9] { 50, 50, 50, 100, 100, 100, 150, 150, 150 };
	// the achievement banner's transparency over its 300 ticks
	private int[] MSG_TRSP = BuildTable(302, i => System.Math.Min(255, System.Math.Min(i, 301 - i) * 16));
	// the lasagna counter's slide-in, by ticks since the run began
	private int[] lasagnaApparition = BuildTable(442, i => System.Math.Max(0, 400 - 10 * i));

	private GameState gameState;
	/// <summary>
	/// Counts NewObject calls since StartRun set it to 1. NewObject increments it before use, so
	/// the first pattern is built with newmap 2. It chooses the level table, the missile cadence,
	/// the even-numbered bonus patterns and the every-tenth pickup.
	/// </summary>
	private int newmap;
	/// <summary>
	/// The slice, 0 or 1, that kaddObject and NewObject write into. It must be set before either is
	/// called, as StartRun and the slice recycling in Update do.
	/// </summary>
	private int CSSCN;
	/// <summary>
	/// When 1, NewObject drops the map pattern, so that call adds only the flying objects of its
	/// missile pattern.
	/// </summary>
	private int MissileNoMap;
	/// <summary>
	/// Screen positions of the ten flying slots, indexed like xGameVar.MissileActive and
	/// MissileANM. X starts at 480 plus the pattern's offset and falls by twice BSpeed each frame.
	/// </summary>
	private float[] MissileX = new float[10];
	private float[] MissileY = new float[10];
	/// <summary>
	/// Set to 1 by StartRun and cleared at the end of the first mission pass in Update, so the
	/// mission checks get loadMission 0 only on a run's first frame.
	/// </summary>
	private int StartLevel;
	/// <summary>
	/// 30 means paused: Escape toggles it, Update then only handles the menu button, and both
	/// render callbacks draw the pause screen. A value of 12 makes the next Update restart the run.
	/// </summary>
	private int MainScreenShow;
	/// <summary>
	/// Set to 1 while the end screen is drawn; cleared by StartRun and when the pause ends.
	/// </summary>
	private int ShowMissionsText;
	/// <summary>
	/// Passed to ShowMissionsDone in every OnPostRender branch; StartRun resets it to 0.
	/// </summary>
	private int ApparitionC;
	private bool pauseMenuInit;
	/// <summary>
	/// Metres added each frame alongside LevelCurrentMeter; it drives the speed formula in Update.
	/// For example, 500 gives 4 + 500 / 250 = 6 px a frame.
	/// </summary>
	private float BSpeedCount;
	private int Tremblement;
	private float FlurrySkate;
	private float FlurrySuperGarfield;
	private float FlurryPooky;
	/// <summary>
	/// The animation of whatever ended the run, or 0 for a fall. It is set just before each
	/// GarfieldGameOver call.
	/// </summary>
	private int ss_cmap;
	private bool KeyEnter;
	private bool KeyEsc;
	private int scene_count;
	private bool alertviewFlag;
	/// <summary>
	/// Reset to 0 by StartRun.
	/// </summary>
	private int endScreenFrames;
	private int meterCounted;
	private int coinsCounted;
	private int coinsDoubled;
	/// <summary>
	/// On the end screen, OnGUI shows entries 1 and 2, cut to whole numbers by an int cast.
	/// </summary>
	private double[] incCompter = new double[4];
	/// <summary>
	/// OnGUI draws meter, pieces and lasagnes as they stand, so they hold ready-made text rather
	/// than numbers.
	/// </summary>
	private string meter = "0000";
	private string pieces = "0000";
	private string lasagnes = "000";
	private string missionName;
	/// <summary>
	/// Emptied at the start of every run, together with achievementDone.
	/// </summary>
	private List<object> achievementPool = new List<object>();
	/// <summary>
	/// While true, the banner sprites and its three text lines are drawn, all faded by color.a.
	/// </summary>
	private bool achievementDone;
	/// <summary>
	/// The animation numbers of the banner's background (animColor) and its picture
	/// (thumbnailAnim), drawn by OnPostRender.
	/// </summary>
	private int animColor;
	/// <summary>
	/// The banner's heading and two smaller lines, drawn by OnGUI in color.
	/// </summary>
	private string title;
	private string subtitle1;
	private string subtitle2;
	private int thumbnailAnim;
	/// <summary>
	/// Its alpha sets both the banner sprites' transparency, scaled to 0 to 255, and the tint of
	/// the banner text.
	/// </summary>
	private Color color;
	// the run: each slice's left edge on the screen, Garfield's fall speed and footing, the distance where the bonus ends
	private float[] SliceX = new float[2];
	/// <summary>
	/// Pixels per frame, positive downward: a jump sets it negative, gravity adds to it each frame,
	/// and screen y grows toward the ground at 280.
	/// </summary>
	private float GarfieldSpeedY;
	/// <summary>
	/// Set true only by a landing or by StartRun. It chooses animation 50 (on a floor) or 51 (in
	/// the air), and it is what allows a jump when no bonus is active.
	/// </summary>
	private bool GarfieldOnFloor;
	/// <summary>
	/// The LevelCurrentMeter value at which the active bonus ends. It is set when the bonus box is
	/// touched.
	/// </summary>
	private float BonusEndMeter;
	// in pixels a frame: the jump's start speed and the gravity (its height follows the hold: about 50 frames held give the full jump, 180 high and 100 frames long)
	private float JumpSpeed = 7.2f;
	/// <summary>
	/// Upward speed falls by 0.144 per frame, so a 7.2 jump stops rising after 7.2 / 0.144 = 50
	/// frames.
	/// </summary>
	private float Gravity = 0.144f;
	/// <summary>
	/// An 80 by 50 rect at (404, 266). OnGUI centres the MENU label on it at (444, 291), and Update
	/// hands it to VSGui only while paused.
	/// </summary>
	private VSButton menuButton = new VSButton(new Rect(404f, 266f, 80f, 50f), 0);

	/// <summary>
	/// Calls value(i) for every index from 0 to length - 1. For MSG_TRSP: 0 at i = 0, 128 at i = 8,
	/// 255 from 16 to 285, back down to 0 at 301. For lasagnaApparition: 400 at i = 0, 200 at 20,
	/// and 0 from 40 on.
	/// </summary>
	private static int[] BuildTable(int length, System.Func<int, int> value)
	{
		int[] table = new int[length];
		for (int i = 0; i < length; i++)
		{
			table[i] = value(i);
		}
		return table;
	}

	/// <summary>
	/// Unity calls Awake before OnEnable, so instance is set before the first StartRun runs.
	/// </summary>
	void Awake()
	{
		instance = this;
	}

	// a whole number from min to max, both included
	private int VSRAND2(int min, int max)
	{
		// Random.Range with int arguments leaves out its max, so the + 1 makes max reachable:
		// VSRAND2(8, 12) can return 12.
		return Random.Range(min, max + 1);
	}

	// adds an object to the slice being filled; a flying one (type 3) takes a free missile slot, its x from the screen's right edge
	private void kaddObject(float x, float y, int anim, int type)
	{
		// Type 3 objects are not tied to a slice. They go into the ten flying slots, and
		// everything else is appended to slice CSSCN.
		if (type == 3)
		{
			// Takes the first slot whose MissileActive is 0. If all ten are busy, IndexOf returns
			// -1 and the object is not added.
			int slot = System.Array.IndexOf(xGameVar.MissileActive, 0);
			if (slot >= 0)
			{
				xGameVar.MissileActive[slot] = 1;
				xGameVar.MissileANM[slot] = anim;
				// The offset is counted from the right edge of the screen at the moment the
				// pattern is built: a pattern x of 16 starts the object at 496.
				MissileX[slot] = 480f + x;
				MissileY[slot] = y;
				// Resets animation control 405 + slot, the same channel OnPostRender draws this
				// slot on, so the new object's animation starts from the beginning.
				VSAnimation.instance.animControlTAB[405 + slot] = 0;
			}
			return;
		}
		int[] types, anims;
		float[] xs, ys;
		// Slice hands back the live arrays and the current count. The new object goes at index
		// count, and the matching counter is raised below.
		int count = this.Slice(this.CSSCN, out types, out xs, out ys, out anims);
		types[count] = type;
		xs[count] = x;
		ys[count] = y;
		anims[count] = anim;
		// The count came back from Slice by value, so the xGameVar counter for this slice has to
		// be raised directly.
		if (this.CSSCN == 0)
		{
			xGameVar.CCount++;
		}
		else
		{
			xGameVar.CCount2++;
		}
	}

	private void PlayMusic()
	{
		// Loads the "gameplay" track, sets it to the xGameVar.Music volume and starts it. It is
		// called at run start and when a bonus runs out.
		VSAudio.instance.NorriliaLoadMusic("gameplay");
		VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
		VSAudio.instance.NorriliaPlayMusic(true);
	}

	// when the three missions are done, the next set
	private void MissionComplet()
	{
		// Moves on only when all three mission flags are 1: CurrentMission is raised, then
		// initMissions builds the next set.
		if (xGameVar.Mission_Ok[0] == 1 && xGameVar.Mission_Ok[1] == 1 && xGameVar.Mission_Ok[2] == 1)
		{
			xGameVar.CurrentMission++;
			this.initMissions();
		}
	}

	// the body and FX picked in the Labs, on Garfield
	public void ShowClothing()
	{
		// Body indexes 0 to 14 map to frames 1 to 15 of animation 312, and higher ones carry over
		// into 313. For example, body 17 gives frame 18, which becomes frame 3 of 313.
		int animToUse = 312;
		int frame = xGameVar.GameLabsCurrentBody + 1;
		if (frame > 15)
		{
			frame -= 15;
			animToUse = 313;
		}
		// Drawn at the runner's position at depth 7, just above the body at depth 6, on channel
		// 440.
		VSAnimation.instance.NorriliaAnimationSolo(animToUse, xGameVar.GarfieldPosX, xGameVar.GarfieldPosY, 7f, false, false, 255, 0, 440, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites, frame);
		// The FX animation number is read from the localized "GLABFXANIM" table at the current FX
		// index. Convert.ToInt32 throws if that text is not a number.
		int fxAnim = System.Convert.ToInt32(VSLocalization.instance.ATXTL("GLABFXANIM", xGameVar.GameLabsCurrentFx));
		VSAnimation.instance.NorriliaAnimation(fxAnim, xGameVar.GarfieldPosX, xGameVar.GarfieldPosY, 8f, false, false, 255, 0, 441, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
	}

	void OnEnable()
	{
		// Each time the component is enabled, a fresh run starts.
		this.StartRun();
	}

	// a new run from zero: a plain ground in slice 0, the first pattern in slice 1
	private void StartRun()
	{
		// Resets all animation controls first, so channels reused by the new run's objects start
		// their animations from the beginning.
		VSAnimation.instance.resetAllAnimControl();
		xGameVar.LevelCurrentMeter = 0f;
		xGameVar.LevelCurrentCoin = 0;
		xGameVar.BSpeed = 4f;
		xGameVar.GarfieldPosX = 70f;
		// Places the runner so the bottom of animation 50's detection box sits at y 280, the
		// height the starting ground pieces are laid at.
		xGameVar.GarfieldPosY = 280f - AssetsPipeline.instance.animInfo[50][0].DetectionY2;
		xGameVar.GarfieldBonusActive = 0;
		xGameVar.GameAnimation = 0;
		xGameVar.Per2X = 0;
		xGameVar.lasagneStart = 0;
		xGameVar.firstshow = 0;
		// Frees all ten flying slots.
		System.Array.Clear(xGameVar.MissileActive, 0, 10);
		this.achievementPool.Clear();
		this.achievementDone = false;
		this.MainScreenShow = 0;
		this.ShowMissionsText = 0;
		this.ApparitionC = 0;
		this.BSpeedCount = 0f;
		this.endScreenFrames = 0;
		this.pauseMenuInit = false;
		this.gameState = GameState.PLAY;
		this.GarfieldSpeedY = 0f;
		this.GarfieldOnFloor = true;
		// New missions are built only when all three are 0; otherwise the missions from earlier
		// runs carry over.
		if (xGameVar.Mission[0] == 0 && xGameVar.Mission[1] == 0 && xGameVar.Mission[2] == 0)
		{
			this.initMissions();
		}
		this.StartLevel = 1;
		// NewObject raises newmap before use, so setting 1 here makes the first pattern use newmap
		// 2 and the Level0 table.
		this.newmap = 1;
		this.CSSCN = 0;
		// Slice 0 is filled by hand rather than by NewObject, so its type array and count are
		// cleared here.
		System.Array.Clear(xGameVar.CMapType, 0, 64);
		xGameVar.CCount = 0;
		// Lays four floor pieces (type 5, animation 491) at y 280 and x 0, 113.3, 226.7 and 340,
		// so the run starts on solid ground.
		for (int i = 0; i < 4; i++)
		{
			this.kaddObject(i * 340f / 3f, 280f, 491, 5);
		}
		// CSSCN must switch to 1 before NewObject, which writes into whichever slice CSSCN names.
		this.CSSCN = 1;
		this.NewObject();
		// Slice 0 starts at the left edge of the screen and slice 1 right after it. The two stay
		// 480 apart from here on.
		this.SliceX[0] = 0f;
		this.SliceX[1] = 480f;
		this.PlayMusic();
	}

	private bool EndScreenShown()
	{
		// True once the runner is dying (GameAnimation 2) and has dropped to y 320, where Update
		// stops moving him.
		return xGameVar.GameAnimation == 2 && xGameVar.GarfieldPosY >= 320f;
	}

	// whether the hit boxes of two animations at these places overlap
	private bool Touch(int anim1, float x1, float y1, int anim2, float x2, float y2)
	{
		// Compares the frame-0 detection boxes of the two animations. The inequalities are strict,
		// so boxes that only share an edge do not count: a box spanning x 10 to 30 and one
		// spanning 30 to 40 do not touch.
		_Info a = AssetsPipeline.instance.animInfo[anim1][0];
		_Info b = AssetsPipeline.instance.animInfo[anim2][0];
		return x1 + a.DetectionX1 < x2 + b.DetectionX2 && x2 + b.DetectionX1 < x1 + a.DetectionX2 && y1 + a.DetectionY1 < y2 + b.DetectionY2 && y2 + b.DetectionY1 < y1 + a.DetectionY2;
	}

	// the arrays of slice s (0 or 1); returns its object count
	private int Slice(int s, out int[] types, out float[] xs, out float[] ys, out int[] anims)
	{
		// Returns references to xGameVar's arrays, so writes through them, such as clearing a
		// collected coin, change the slice itself. Only the count is a copy.
		types = s == 0 ? xGameVar.CMapType : xGameVar.CMapType2;
		xs = s == 0 ? xGameVar.CX : xGameVar.CX2;
		ys = s == 0 ? xGameVar.CY : xGameVar.CY2;
		anims = s == 0 ? xGameVar.CANM : xGameVar.CANM2;
		return s == 0 ? xGameVar.CCount : xGameVar.CCount2;
	}

	void Update()
	{
		// The restart happens at the top of the frame, so the rest of Update already runs on the
		// fresh run.
		if (this.MainScreenShow == 12)
		{
			this.StartRun();
		}
		// Achievements are updated every frame, even while paused or dying.
		this.norriliaAchievementsUpdate();
		if (xGameVar.GameAnimation == 2)
		{
			// the death: he falls through everything until he is off the screen; then EndScreen, from OnPostRender
			this.GarfieldOnFloor = false;
			// Gravity keeps pulling him down until y reaches 320. From then on EndScreenShown is
			// true, and the return keeps input, scrolling and collisions from running.
			if (xGameVar.GarfieldPosY < 320f)
			{
				this.GarfieldSpeedY += this.Gravity;
				xGameVar.GarfieldPosY += this.GarfieldSpeedY;
			}
			return;
		}
		// The first Escape sets 30 and falls through to the pause branch below. A second Escape
		// returns to play and clears the pause flags.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (this.MainScreenShow == 30)
			{
				this.MainScreenShow = 0;
				this.ShowMissionsText = 0;
				this.pauseMenuInit = false;
				return;
			}
			this.MainScreenShow = 30;
		}
		// While paused, only the menu button is handled; nothing moves and no metres are counted.
		if (this.MainScreenShow == 30)
		{
			VSGui.instance.ButtonWithAction(this.menuButton);
			return;
		}

		// the speed grows with the metres run since the start or the last hit, from 4 to 8 at 1000 m
		xGameVar.BSpeed = System.Math.Min(8f, 4f + this.BSpeedCount / 250f);
		// SpeedMovement runs after this frame's BSpeed is set, so it sees the new speed.
		this.SpeedMovement();
		// Distance grows by BSpeed / 20 m per frame: 0.2 m at speed 4 and 0.4 m at speed 8.
		xGameVar.LevelCurrentMeter += xGameVar.BSpeed / 20f;
		this.BSpeedCount += xGameVar.BSpeed / 20f;
		// Once the run passes BonusEndMeter, the bonus is switched off and the gameplay music is
		// started again.
		if (xGameVar.GarfieldBonusActive > 0 && xGameVar.LevelCurrentMeter >= this.BonusEndMeter)
		{
			xGameVar.GarfieldBonusActive = 0;
			this.PlayMusic();
		}

		// the missions: item i of group g is a distance to make with bonus i % 3 (skate, Super Garfield, Pooky)
		for (int k = 0; k < 3; k++)
		{
			if (xGameVar.Mission_Ok[k] == 1)
			{
				continue;
			}
			// For example, Mission 13 is item 4 of group 1. Its target is 100 * 2 = 200, and 4 % 3
			// = 1 sends it to MxMeterSuperGarfield. Mission 26 is item 8 of group 2: 150 * 3 =
			// 450, checked by MxMeterPooky.
			int item = xGameVar.Mission[k] % 9;
			int target = this.MissionTarget[item] * (xGameVar.Mission[k] / 9 + 1);
			// loadMission is 0 only on the run's first frame, while StartLevel is still 1.
			int loadMission = this.StartLevel == 1 ? 0 : 1;
			if (item % 3 == 0)
			{
				this.MxMeterSkate(target, k, loadMission);
			}
			else if (item % 3 == 1)
			{
				this.MxMeterSuperGarfield(target, k, loadMission);
			}
			else
			{
				this.MxMeterPooky(target, k, loadMission);
			}
		}
		// Cleared after the first pass, so every later frame passes loadMission 1.
		this.StartLevel = 0;

		// the slices scroll; one that is 400 past the left edge takes the next pattern, behind the other, whose pieces (from 80 left of its slice) then come in at the right edge;
		// its pieces still on the screen (those that stick out past its 480, up to 608) stay, moved over to the new pattern
		for (int s = 0; s < 2; s++)
		{
			// Both slices move left by the same amount each frame, so they stay 480 apart.
			this.SliceX[s] -= xGameVar.BSpeed;
		}
		for (int s = 0; s < 2; s++)
		{
			if (this.SliceX[s] <= -400f)
			{
				int[] types, anims;
				float[] xs, ys;
				int count = this.Slice(s, out types, out xs, out ys, out anims);
				// For example, slice 0 reaches -400 while slice 1 is at 80, so next = 560. A piece
				// at local x 500 is on screen at 100, which is past -160, so it is kept with new
				// local x 100 - 560 = -460, the same spot on screen.
				float next = this.SliceX[1 - s] + 480f;
				List<float[]> kept = new List<float[]>();
				for (int j = 0; j < count; j++)
				{
					// Empty entries and collected coins (type 0) are not carried over. The -160
					// limit is the same left cut-off OnPostRender uses for drawing.
					if (types[j] != 0 && this.SliceX[s] + xs[j] > -160f)
					{
						// Each kept piece is stored as {x, y, anim, type} in floats, and the last
						// two are cast back to int when re-added.
						kept.Add(new float[] { this.SliceX[s] + xs[j] - next, ys[j], anims[j], types[j] });
					}
				}
				// NewObject clears the slice it fills, which is why the kept pieces had to be
				// copied out first.
				this.CSSCN = s;
				this.NewObject();
				// Kept pieces are appended after the new pattern's objects, so their indexes, and
				// with them their draw channels, come after the pattern's.
				foreach (float[] piece in kept)
				{
					this.kaddObject(piece[0], piece[1], (int)piece[2], (int)piece[3]);
				}
				// The slice's new left edge. Kept x values were already made relative to it, and
				// flying objects added by NewObject do not depend on it.
				this.SliceX[s] = next;
			}
		}
		// flying things cross twice as fast as the ground
		for (int i = 0; i < 10; i++)
		{
			if (xGameVar.MissileActive[i] > 0)
			{
				// At speed 5 a flying object moves 10 px a frame. Its slot is freed once it is
				// more than 100 px past the left edge.
				this.MissileX[i] -= xGameVar.BSpeed * 2f;
				if (this.MissileX[i] < -100f)
				{
					xGameVar.MissileActive[i] = 0;
				}
			}
		}

		// Garfield jumps from a floor (or anywhere while a bonus is on), falls, and stands on the top of a floor he falls onto (or one at most 16 higher: a step)
		int garfieldAnim = this.GarfieldOnFloor ? 50 : 51;
		_Info body = AssetsPipeline.instance.animInfo[garfieldAnim][0];
		// Only a press made this frame starts a jump. While any bonus is active, he can jump again
		// in mid-air.
		if ((this.GarfieldOnFloor || xGameVar.GarfieldBonusActive > 0) && (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space)))
		{
			// Upward speed is set outright rather than added, so a mid-air jump always restarts at
			// full strength.
			this.GarfieldSpeedY = -this.JumpSpeed;
		}
		// let go while still rising fast, he rises no faster than 1 a frame: a tap is a short hop, a hold the full jump
		else if (this.GarfieldSpeedY < -1f && !Input.GetMouseButton(0) && !Input.GetKey(KeyCode.Space))
		{
			// For example, with a one-frame tap he rises about 7 px on the press frame. Speed is
			// then clamped to -1, and gravity stops him about 3 px later, about 10 px in all.
			this.GarfieldSpeedY = -1f;
		}
		// Feet are measured before the move, so a floor counts only if he came down onto its top
		// rather than into its side.
		float feet = xGameVar.GarfieldPosY + body.DetectionY2;
		this.GarfieldSpeedY += this.Gravity;
		xGameVar.GarfieldPosY += this.GarfieldSpeedY;
		this.GarfieldOnFloor = false;
		float landing = float.MaxValue;
		// Floors are checked only while he is not rising, so a jump passes up through a floor from
		// below.
		for (int s = 0; s < 2 && this.GarfieldSpeedY >= 0f; s++)
		{
			int[] types, anims;
			float[] xs, ys;
			int count = this.Slice(s, out types, out xs, out ys, out anims);
			for (int j = 0; j < count; j++)
			{
				// Only type 5 pieces are floors; coins and obstacles are handled further down.
				if (types[j] != 5)
				{
					continue;
				}
				_Info floor = AssetsPipeline.instance.animInfo[anims[j]][0];
				float left = this.SliceX[s] + xs[j];
				float top = ys[j] + floor.DetectionY1;
				// Needs horizontal overlap, feet before the move no more than 16 below the top,
				// and feet after the move at or below it. For example, feet at 270 and speed 12
				// against a top at 280: 270 <= 296 and 282 >= 280, so he lands at 280.
				if (xGameVar.GarfieldPosX + body.DetectionX1 < left + floor.DetectionX2 && left + floor.DetectionX1 < xGameVar.GarfieldPosX + body.DetectionX2 && feet <= top + 16f && xGameVar.GarfieldPosY + body.DetectionY2 >= top)
				{
					// When several floors qualify, the highest top (the smallest y) wins.
					landing = System.Math.Min(landing, top);
				}
			}
		}
		if (landing < float.MaxValue)
		{
			// Puts his feet exactly on the top. GameAnimation 0 ends the state 1 under which a
			// fall was forgiven.
			xGameVar.GarfieldPosY = landing - body.DetectionY2;
			this.GarfieldSpeedY = 0f;
			this.GarfieldOnFloor = true;
			xGameVar.GameAnimation = 0;
		}
		// a fall: under a bonus, or since a hit ended one (GameAnimation 1: DestroyAll took the floors too) until he lands again, he is put back up
		if (xGameVar.GarfieldPosY > 320f)
		{
			this.ss_cmap = 0;
			// While GameAnimation is 1, the fall does not call GarfieldGameOver.
			if (xGameVar.GameAnimation != 1)
			{
				this.GarfieldGameOver();
			}
			// If GarfieldGameOver made GameAnimation 2, the death branch takes over next frame.
			// Otherwise he is put back at y 0 with no speed and falls in from the top.
			if (xGameVar.GameAnimation == 2)
			{
				return;
			}
			xGameVar.GarfieldPosY = 0f;
			this.GarfieldSpeedY = 0f;
		}

		// what he touches: coins, the bonus box, obstacles (explosions 366 are harmless)
		for (int s = 0; s < 2; s++)
		{
			int[] types, anims;
			float[] xs, ys;
			int count = this.Slice(s, out types, out xs, out ys, out anims);
			for (int j = 0; j < count; j++)
			{
				// Only coins (type 1) and type 2 pieces are tested, and animation 366 is passed
				// over.
				if ((types[j] != 1 && types[j] != 2) || anims[j] == 366 || !this.Touch(garfieldAnim, xGameVar.GarfieldPosX, xGameVar.GarfieldPosY, anims[j], this.SliceX[s] + xs[j], ys[j]))
				{
					continue;
				}
				if (types[j] == 1)
				{
					// Setting the type to 0 stops the coin from being counted again, drawn, or
					// carried over by the slice recycling.
					xGameVar.LevelCurrentCoin++;
					types[j] = 0;
				}
				else if (anims[j] == 325)
				{
					// a bonus at random (1 shield, 2 skate, 3 Super Garfield, 4 Pooky) for (100 + 50 * its upgrade level) m
					types[j] = 0;
					// VSRAND2 includes both ends, so all four bonuses are equally likely.
					xGameVar.GarfieldBonusActive = this.VSRAND2(1, 4);
					int level = xGameVar.BONUS1_CURRENT;
					if (xGameVar.GarfieldBonusActive == 2)
					{
						level = xGameVar.BONUS2_CURRENT;
					}
					if (xGameVar.GarfieldBonusActive == 3)
					{
						level = xGameVar.BONUS3_CURRENT;
					}
					if (xGameVar.GarfieldBonusActive == 4)
					{
						level = xGameVar.BONUS4_CURRENT;
					}
					// For example, BONUS3_CURRENT at 2 gives a bonus lasting 100 + 50 * 2 = 200 m
					// from where the box was touched.
					this.BonusEndMeter = xGameVar.LevelCurrentMeter + 100f + 50f * level;
				}
				else
				{
					// If GarfieldGameOver leaves GameAnimation other than 2, the loop goes on. The
					// obstacle is still type 2, so it is tested again next frame.
					this.ss_cmap = anims[j];
					this.GarfieldGameOver();
					if (xGameVar.GameAnimation == 2)
					{
						return;
					}
				}
			}
		}
		for (int i = 0; i < 10; i++)
		{
			// Only slots in state 1 can be touched. A slot in state 2 still moves and is drawn but
			// cannot hit again.
			if (xGameVar.MissileActive[i] != 1 || !this.Touch(garfieldAnim, xGameVar.GarfieldPosX, xGameVar.GarfieldPosY, (int)xGameVar.MissileANM[i], this.MissileX[i], this.MissileY[i]))
			{
				continue;
			}
			int anim = (int)xGameVar.MissileANM[i];
			if (anim == 328)
			{
				// Animation 328 adds to LasagneCount and frees the slot. Animation 496 sets Per2X,
				// after which NewObject rolls 328 in its place.
				xGameVar.LasagneCount++;
				xGameVar.MissileActive[i] = 0;
			}
			else if (anim == 496)
			{
				xGameVar.Per2X = 1;
				xGameVar.MissileActive[i] = 0;
			}
			else
			{
				// The slot is set to 2 before GarfieldGameOver, so the same object cannot hit
				// twice.
				xGameVar.MissileActive[i] = 2;
				this.ss_cmap = anim;
				this.GarfieldGameOver();
				if (xGameVar.GameAnimation == 2)
				{
					return;
				}
			}
		}
	}

	void OnPostRender()
	{
		// The end screen replaces all gameplay drawing once the fall is over.
		if (this.EndScreenShown())
		{
			this.ShowMissionsText = 1;
			this.EndScreen();
			this.ShowMissionsDone(this.ApparitionC);
			return;
		}
		// The pause screen likewise replaces the playfield.
		if (this.MainScreenShow == 30)
		{
			this.PauseGame();
			this.ShowMissionsDone(this.ApparitionC);
			return;
		}
		// Draws both slices at depth 1. Slice 0 uses channels 152 + j and slice 1 uses 252 + j, so
		// each object keeps its own animation control. Type 0 entries and anything outside -160 to
		// 480 are left out.
		for (int s = 0; s < 2; s++)
		{
			int[] types, anims;
			float[] xs, ys;
			int count = this.Slice(s, out types, out xs, out ys, out anims);
			for (int j = 0; j < count; j++)
			{
				float objectX = this.SliceX[s] + xs[j];
				if (types[j] != 0 && objectX < 480f && objectX > -160f)
				{
					VSAnimation.instance.NorriliaAnimation(anims[j], objectX, ys[j], 1f, false, false, 255, 0, (s == 0 ? 152 : 252) + j, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
				}
			}
		}
		for (int i = 0; i < 10; i++)
		{
			// Slots in state 1 and 2 are both drawn, at depth 2 on channel 405 + i, the channel
			// kaddObject resets for a new object.
			if (xGameVar.MissileActive[i] > 0 && this.MissileX[i] < 480f)
			{
				VSAnimation.instance.NorriliaAnimation((int)xGameVar.MissileANM[i], this.MissileX[i], this.MissileY[i], 2f, false, false, 255, 0, 405 + i, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			}
		}
		// Call order sets what overlaps what: HUD_BEFORE_GARFIELD goes under the runner, and HUD
		// goes over his body and clothing.
		this.HUD_BEFORE_GARFIELD();
		// Uses the same 50 or 51 choice as Update, at depth 6 on channel 420.
		VSAnimation.instance.NorriliaAnimation(this.GarfieldOnFloor ? 50 : 51, xGameVar.GarfieldPosX, xGameVar.GarfieldPosY, 6f, false, false, 255, 0, 420, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		this.ShowClothing();
		this.HUD();
		this.ShowMissionsDone(this.ApparitionC);
		if (this.achievementDone)
		{
			// Turns color.a, from 0 to 1, into 0 to 255 with rounding: 0.5 gives 128.
			int transparency = (int)(this.color.a * 255f + 0.5f);
			// The picture sits 6 px right of and below the banner's background.
			VSAnimation.instance.NorriliaAnimation(this.animColor, 90f, 250f, 9f, false, false, transparency, 0, 515, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
			VSAnimation.instance.NorriliaAnimation(this.thumbnailAnim, 96f, 256f, 10f, false, false, transparency, 0, 516, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
		}
	}

	void OnGUI()
	{
		// Unity calls OnGUI for several event types each frame. Drawing only on Repaint issues the
		// labels once per frame.
		if (!Event.current.type.Equals(EventType.Repaint))
		{
			return;
		}
		if (this.EndScreenShown())
		{
			// The casts cut the counters toward zero, so 12.9 shows as 12.
			VSGui.instance.VSLabel(189f, 72f, 30, string.Empty + (int)this.incCompter[1]);
			VSGui.instance.VSLabel(189f, 174f, 30, string.Empty + (int)this.incCompter[2]);
			this.ShowMissions();
			return;
		}
		if (this.MainScreenShow == 30)
		{
			this.ShowMissions();
			// Centred on menuButton's rect, below the missions text.
			VSGui.instance.VSLabel(444f, 291f, 20, VSLocalization.instance.TXTL("GARFIELDLABS", "MENU"));
			return;
		}
		VSGui.instance.VSLabel(60f, 12f, 22, this.meter);
		VSGui.instance.VSLabel(448f, 15f, 22, this.pieces);
		// The label slides in from the right: x is 504 at lasagneStart 0, 304 at 20, and 104 from
		// 40 on. lasagneStart must stay between 0 and 441.
		VSGui.instance.VSLabel(this.lasagnaApparition[xGameVar.lasagneStart] + 104f, 62f, 20, this.lasagnes);
		this.ShowMissions();
		if (this.achievementDone)
		{
			// The banner text uses color, so it fades together with the banner sprites.
			VSGui.instance.VSLabel(150f, 262f, 16, this.title, TextAnchor.MiddleLeft, this.color);
			VSGui.instance.VSLabel(150f, 280f, 12, this.subtitle1, TextAnchor.MiddleLeft, this.color);
			VSGui.instance.VSLabel(150f, 296f, 12, this.subtitle2, TextAnchor.MiddleLeft, this.color);
		}
	}

    private void NewObject()
{
		// Raised before use, so the first call after StartRun works with newmap 2.
		this.newmap++;
		xGameVar.CTabRandom = this.CoinsTab[this.VSRAND2(0, 9)];
		int index;
		if (this.CSSCN == 0)
		{
			// Clears all 64 type entries of the slice being filled and resets its count. Every
			// loop stops at the count, so old positions left in the other arrays are ignored.
			for (index = 0; index < 64; index++)
			{
				xGameVar.CMapType[index] = 0;
			}
			xGameVar.CCount = 0;
		}
		if (this.CSSCN == 1)
		{
			for (index = 0; index < 64; index++)
			{
				xGameVar.CMapType2[index] = 0;
			}
			xGameVar.CCount2 = 0;
		}
		int mapPattern = 0;
		// newmap 1 or less keeps pattern 0, which has no case below, so that slice gets no pieces.
		if (this.newmap == 0)
		{
			mapPattern = 0;
		}
		// The ranges do not overlap, so at most one table is used. For example, newmap 15 draws
		// from Level1 and newmap 40 from Level3.
		if (this.newmap >= 2 && this.newmap <= 14)
		{
			mapPattern = this.Level0[this.VSRAND2(0, 31)];
		}
		if (this.newmap >= 15 && this.newmap <= 29)
		{
			mapPattern = this.Level1[this.VSRAND2(0, 31)];
		}
		if (this.newmap >= 30 && this.newmap <= 39)
		{
			mapPattern = this.Level2[this.VSRAND2(0, 31)];
		}
		if (this.newmap >= 40)
		{
			mapPattern = this.Level3[this.VSRAND2(0, 31)];
		}
		// With bonus 2 active, odd patterns are empty and even ones draw from 100 to 108. This
		// replaces the level pick.
		if (xGameVar.GarfieldBonusActive == 2)
		{
			mapPattern = 0;
			if (this.newmap == this.newmap / 2 * 2)
			{
				mapPattern = this.VSRAND2(100, 108);
			}
		}
		// With bonus 3 active, even patterns draw from 250 to 257. A roll with no case, such as
		// 254, leaves the slice empty like pattern 0.
		if (xGameVar.GarfieldBonusActive == 3)
		{
			mapPattern = 0;
			if (this.newmap == this.newmap / 2 * 2)
			{
				mapPattern = this.VSRAND2(250, 257);
			}
		}
		int missilePattern = 0;
		// n == n / 5 * 5 holds only when n divides by 5 in integer division. From 2 to 19 that is
		// 5, 10 and 15.
		if (this.newmap >= 2 && this.newmap <= 19 && this.newmap == this.newmap / 5 * 5)
		{
			missilePattern = this.Level1M[this.VSRAND2(0, 21)];
		}
		// From 20 to 39, every fourth pattern: 20, 24, 28, 32 and 36.
		if (this.newmap >= 20 && this.newmap <= 39 && this.newmap == this.newmap / 4 * 4)
		{
			missilePattern = this.Level2M[this.VSRAND2(0, 21)];
		}
		if (this.newmap >= 40 && this.newmap == this.newmap / 4 * 4)
		{
			missilePattern = this.Level3M[this.VSRAND2(0, 21)];
		}
		// This clears only the map pattern; the missile pattern chosen above is still placed.
		if (this.MissileNoMap == 1)
		{
			mapPattern = 0;
		}
		float newXPos = 0f;
		float newYPos = 0f;
		// objectType is passed to kaddObject as the animation number, and movementType as the
		// object type. Every missile case passes 3, so these go to the flying slots.
		int objectType = 0;
		int movementType = 0;
		// Runs before the map switch, so flying objects are added even when the map pattern turns
		// out empty. Pattern 0 matches no case.
		switch (missilePattern)
		{
		case 3:
			newXPos = 16f;
			newYPos = 192f;
			objectType = 24;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 4:
			newXPos = 16f;
			newYPos = 192f;
			objectType = 25;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 5:
			newXPos = 0f;
			newYPos = 184f;
			objectType = 466;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 6:
			newXPos = 0f;
			newYPos = 48f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 7:
			newXPos = 0f;
			newYPos = 104f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 8:
			newXPos = 0f;
			newYPos = 168f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 9:
			newXPos = -8f;
			newYPos = 248f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 10:
			newXPos = 0f;
			newYPos = 0f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 11:
			newXPos = 0f;
			newYPos = 56f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 216f;
			newYPos = 184f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 12:
			newXPos = 16f;
			newYPos = 200f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 208f;
			newYPos = 16f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 13:
			newXPos = 16f;
			newYPos = 56f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 16f;
			newYPos = 8f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 14:
			newXPos = 80f;
			newYPos = 64f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 16f;
			newYPos = 8f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 15:
			newXPos = 8f;
			newYPos = 200f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 152f;
			objectType = 448;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 16:
			newXPos = 0f;
			newYPos = 0f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 17:
			newXPos = 0f;
			newYPos = 56f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 18:
			newXPos = 0f;
			newYPos = 120f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 19:
			newXPos = 0f;
			newYPos = 176f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 20:
			newXPos = 0f;
			newYPos = 232f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 21:
			newXPos = 0f;
			newYPos = 8f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 0f;
			newYPos = 232f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 22:
			newXPos = 0f;
			newYPos = 8f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 88f;
			newYPos = 72f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 23:
			newXPos = 0f;
			newYPos = -8f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 0f;
			newYPos = 48f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 24:
			newXPos = 0f;
			newYPos = 40f;
			objectType = 449;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 25:
			newXPos = 8f;
			newYPos = 104f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 26:
			newXPos = 8f;
			newYPos = 168f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 27:
			newXPos = 8f;
			newYPos = 224f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 28:
			newXPos = 8f;
			newYPos = 16f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 80f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 29:
			newXPos = 8f;
			newYPos = 16f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 80f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 30:
			newXPos = 8f;
			newYPos = 184f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 240f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 31:
			newXPos = 8f;
			newYPos = 8f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 56f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 32:
			newXPos = 8f;
			newYPos = 8f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 56f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 33:
			newXPos = 8f;
			newYPos = 8f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 8f;
			newYPos = 184f;
			objectType = 465;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 34:
			newXPos = 0f;
			newYPos = 0f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 35:
			newXPos = 0f;
			newYPos = 56f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 36:
			newXPos = 0f;
			newYPos = 104f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 37:
			newXPos = 0f;
			newYPos = 160f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 38:
			newXPos = 0f;
			newYPos = 208f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 39:
			newXPos = 0f;
			newYPos = 208f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 40:
			newXPos = 8f;
			newYPos = 8f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 120f;
			newYPos = 56f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		case 41:
			newXPos = 8f;
			newYPos = 152f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			newXPos = 96f;
			newYPos = 192f;
			objectType = 326;
			movementType = 3;
			this.kaddObject(newXPos, newYPos, objectType, movementType);
			break;
		}
		// Adds each piece at a local x and y in slice CSSCN: type 5 floors, type 2 obstacles, and
		// type 1 coins with animation 31. The order of the calls sets each piece's index and draw
		// channel.
		switch (mapPattern)
		{
		// Patterns 250 to 257 are reached only while GarfieldBonusActive is 3.
		case 250:
			this.kaddObject(0f, 280f, 491, 5);
			this.kaddObject(8f, 40f, 67, 2);
			this.kaddObject(16f, 200f, 31, 1);
			this.kaddObject(56f, 200f, 31, 1);
			this.kaddObject(96f, 192f, 31, 1);
			this.kaddObject(136f, 176f, 31, 1);
			this.kaddObject(176f, 152f, 31, 1);
			this.kaddObject(216f, 136f, 31, 1);
			this.kaddObject(256f, 128f, 31, 1);
			this.kaddObject(296f, 128f, 31, 1);
			this.kaddObject(336f, 128f, 31, 1);
			this.kaddObject(376f, 128f, 31, 1);
			break;
		case 251:
			this.kaddObject(0f, 280f, 491, 5);
			this.kaddObject(16f, 160f, 67, 2);
			this.kaddObject(104f, 64f, 31, 1);
			this.kaddObject(152f, 64f, 31, 1);
			this.kaddObject(200f, 64f, 31, 1);
			this.kaddObject(248f, 64f, 31, 1);
			this.kaddObject(296f, 64f, 31, 1);
			this.kaddObject(344f, 64f, 31, 1);
			this.kaddObject(392f, 64f, 31, 1);
			this.kaddObject(136f, 104f, 31, 1);
			this.kaddObject(184f, 104f, 31, 1);
			this.kaddObject(232f, 104f, 31, 1);
			this.kaddObject(280f, 104f, 31, 1);
			this.kaddObject(328f, 104f, 31, 1);
			this.kaddObject(376f, 104f, 31, 1);
			break;
		case 252:
			this.kaddObject(0f, 280f, 492, 5);
			this.kaddObject(0f, 64f, 90, 2);
			this.kaddObject(160f, 176f, 31, 1);
			this.kaddObject(200f, 176f, 31, 1);
			this.kaddObject(240f, 176f, 31, 1);
			this.kaddObject(280f, 176f, 31, 1);
			this.kaddObject(320f, 176f, 31, 1);
			this.kaddObject(360f, 176f, 31, 1);
			this.kaddObject(400f, 176f, 31, 1);
			this.kaddObject(184f, 144f, 31, 1);
			this.kaddObject(224f, 144f, 31, 1);
			this.kaddObject(264f, 144f, 31, 1);
			this.kaddObject(304f, 144f, 31, 1);
			this.kaddObject(344f, 144f, 31, 1);
			this.kaddObject(376f, 144f, 31, 1);
			break;
		case 253:
			this.kaddObject(0f, 280f, 492, 5);
			this.kaddObject(16f, 208f, 91, 2);
			this.kaddObject(208f, 96f, 31, 1);
			this.kaddObject(328f, 96f, 31, 1);
			this.kaddObject(344f, 56f, 31, 1);
			this.kaddObject(368f, 96f, 31, 1);
			this.kaddObject(384f, 56f, 31, 1);
			this.kaddObject(408f, 96f, 31, 1);
			this.kaddObject(168f, 96f, 31, 1);
			this.kaddObject(184f, 56f, 31, 1);
			this.kaddObject(224f, 56f, 31, 1);
			this.kaddObject(248f, 96f, 31, 1);
			this.kaddObject(264f, 56f, 31, 1);
			this.kaddObject(288f, 96f, 31, 1);
			this.kaddObject(304f, 56f, 31, 1);
			break;
		case 255:
			this.kaddObject(128f, 176f, 31, 1);
			this.kaddObject(296f, 176f, 31, 1);
			this.kaddObject(328f, 112f, 31, 1);
			this.kaddObject(352f, 176f, 31, 1);
			this.kaddObject(384f, 112f, 31, 1);
			this.kaddObject(408f, 176f, 31, 1);
			this.kaddObject(72f, 176f, 31, 1);
			this.kaddObject(96f, 112f, 31, 1);
			this.kaddObject(128f, 48f, 31, 1);
			this.kaddObject(184f, 48f, 31, 1);
			this.kaddObject(248f, 48f, 31, 1);
			this.kaddObject(304f, 48f, 31, 1);
			this.kaddObject(360f, 48f, 31, 1);
			this.kaddObject(160f, 112f, 31, 1);
			this.kaddObject(184f, 176f, 31, 1);
			this.kaddObject(216f, 112f, 31, 1);
			this.kaddObject(240f, 176f, 31, 1);
			this.kaddObject(272f, 112f, 31, 1);
			break;
		case 256:
			this.kaddObject(0f, 280f, 491, 5);
			this.kaddObject(16f, 64f, 67, 2);
			this.kaddObject(104f, 64f, 31, 1);
			this.kaddObject(152f, 64f, 31, 1);
			this.kaddObject(200f, 64f, 31, 1);
			this.kaddObject(248f, 64f, 31, 1);
			this.kaddObject(296f, 64f, 31, 1);
			this.kaddObject(344f, 64f, 31, 1);
			this.kaddObject(392f, 64f, 31, 1);
			this.kaddObject(136f, 104f, 31, 1);
			this.kaddObject(184f, 104f, 31, 1);
			this.kaddObject(232f, 104f, 31, 1);
			this.kaddObject(280f, 104f, 31, 1);
			this.kaddObject(328f, 104f, 31, 1);
			this.kaddObject(376f, 104f, 31, 1);
			break;
		case 257:
			this.kaddObject(0f, 280f, 491, 5);
			this.kaddObject(16f, 140f, 67, 2);
			this.kaddObject(104f, 64f, 31, 1);
			this.kaddObject(152f, 64f, 31, 1);
			this.kaddObject(200f, 64f, 31, 1);
			this.kaddObject(248f, 64f, 31, 1);
			this.kaddObject(296f, 64f, 31, 1);
			this.kaddObject(344f, 64f, 31, 1);
			this.kaddObject(392f, 64f, 31, 1);
			this.kaddObject(136f, 104f, 31, 1);
			this.kaddObject(184f, 104f, 31, 1);
			this.kaddObject(232f, 104f, 31, 1);
			this.kaddObject(280f, 104f, 31, 1);
			this.kaddObject(328f, 104f, 31, 1);
			this.kaddObject(376f, 104f, 31, 1);
			break;
		// Patterns 100 to 108 are reached only while GarfieldBonusActive is 2.
		case 100:
			this.kaddObject(16f, 288f, 493, 5);
			this.kaddObject(96f, 176f, 470, 2);
			this.kaddObject(16f, 152f, 31, 1);
			this.kaddObject(56f, 120f, 31, 1);
			this.kaddObject(96f, 96f, 31, 1);
			this.kaddObject(136f, 96f, 31, 1);
			this.kaddObject(184f, 120f, 31, 1);
			this.kaddObject(224f, 152f, 31, 1);
			this.kaddObject(256f, 184f, 31, 1);
			break;
		case 101:
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(88f, 192f, 470, 2);
			this.kaddObject(88f, 112f, 471, 2);
			this.kaddObject(56f, 32f, 31, 1);
			this.kaddObject(88f, 32f, 31, 1);
			this.kaddObject(120f, 32f, 31, 1);
			this.kaddObject(152f, 32f, 31, 1);
			this.kaddObject(184f, 32f, 31, 1);
			this.kaddObject(296f, 264f, 31, 1);
			this.kaddObject(320f, 232f, 31, 1);
			this.kaddObject(352f, 264f, 31, 1);
			this.kaddObject(376f, 232f, 31, 1);
			this.kaddObject(408f, 264f, 31, 1);
			this.kaddObject(432f, 232f, 31, 1);
			this.kaddObject(456f, 264f, 31, 1);
			break;
		case 102:
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(64f, 136f, 482, 5);
			this.kaddObject(88f, 192f, 470, 2);
			this.kaddObject(88f, 112f, 471, 2);
			this.kaddObject(224f, 48f, 31, 1);
			this.kaddObject(256f, 72f, 31, 1);
			this.kaddObject(288f, 96f, 31, 1);
			this.kaddObject(312f, 120f, 31, 1);
			this.kaddObject(336f, 144f, 31, 1);
			this.kaddObject(368f, 168f, 31, 1);
			this.kaddObject(400f, 184f, 31, 1);
			this.kaddObject(432f, 200f, 31, 1);
			this.kaddObject(464f, 200f, 31, 1);
			break;
		case 103:
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(64f, 192f, 482, 5);
			this.kaddObject(96f, 288f, 493, 5);
			this.kaddObject(88f, 192f, 470, 2);
			this.kaddObject(160f, 168f, 471, 2);
			this.kaddObject(120f, 112f, 471, 2);
			break;
		case 104:
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(96f, 288f, 493, 5);
			this.kaddObject(88f, 192f, 470, 2);
			this.kaddObject(160f, 168f, 471, 2);
			break;
		case 105:
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(176f, 192f, 481, 5);
			this.kaddObject(152f, 288f, 493, 5);
			this.kaddObject(96f, 288f, 493, 5);
			this.kaddObject(88f, 192f, 470, 2);
			this.kaddObject(160f, 168f, 471, 2);
			this.kaddObject(232f, 192f, 470, 2);
			break;
		case 106:
			// Patterns 106, 107 and 108 hold only coins. With no floor pieces, a landing check
			// finds nothing in this slice.
			this.kaddObject(192f, 144f, 31, 1);
			this.kaddObject(48f, 144f, 31, 1);
			this.kaddObject(48f, 112f, 31, 1);
			this.kaddObject(72f, 144f, 31, 1);
			this.kaddObject(120f, 144f, 31, 1);
			this.kaddObject(96f, 144f, 31, 1);
			this.kaddObject(120f, 112f, 31, 1);
			this.kaddObject(144f, 144f, 31, 1);
			this.kaddObject(144f, 112f, 31, 1);
			this.kaddObject(72f, 112f, 31, 1);
			this.kaddObject(192f, 112f, 31, 1);
			this.kaddObject(96f, 112f, 31, 1);
			this.kaddObject(168f, 112f, 31, 1);
			this.kaddObject(168f, 144f, 31, 1);
			this.kaddObject(216f, 112f, 31, 1);
			this.kaddObject(240f, 80f, 31, 1);
			this.kaddObject(240f, 112f, 31, 1);
			this.kaddObject(216f, 144f, 31, 1);
			this.kaddObject(240f, 144f, 31, 1);
			this.kaddObject(216f, 176f, 31, 1);
			this.kaddObject(216f, 208f, 31, 1);
			this.kaddObject(240f, 176f, 31, 1);
			this.kaddObject(264f, 144f, 31, 1);
			this.kaddObject(264f, 112f, 31, 1);
			this.kaddObject(216f, 80f, 31, 1);
			this.kaddObject(216f, 48f, 31, 1);
			break;
		case 107:
			this.kaddObject(144f, 120f, 31, 1);
			this.kaddObject(24f, 88f, 31, 1);
			this.kaddObject(16f, 56f, 31, 1);
			this.kaddObject(32f, 120f, 31, 1);
			this.kaddObject(64f, 184f, 31, 1);
			this.kaddObject(48f, 184f, 31, 1);
			this.kaddObject(72f, 152f, 31, 1);
			this.kaddObject(88f, 88f, 31, 1);
			this.kaddObject(80f, 120f, 31, 1);
			this.kaddObject(40f, 152f, 31, 1);
			this.kaddObject(144f, 56f, 31, 1);
			this.kaddObject(56f, 216f, 31, 1);
			this.kaddObject(96f, 56f, 31, 1);
			this.kaddObject(144f, 88f, 31, 1);
			this.kaddObject(216f, 88f, 31, 1);
			this.kaddObject(232f, 56f, 31, 1);
			this.kaddObject(256f, 56f, 31, 1);
			this.kaddObject(312f, 56f, 31, 1);
			this.kaddObject(296f, 88f, 31, 1);
			this.kaddObject(288f, 120f, 31, 1);
			this.kaddObject(288f, 152f, 31, 1);
			this.kaddObject(296f, 184f, 31, 1);
			this.kaddObject(312f, 216f, 31, 1);
			this.kaddObject(336f, 216f, 31, 1);
			this.kaddObject(352f, 184f, 31, 1);
			this.kaddObject(360f, 152f, 31, 1);
			this.kaddObject(360f, 120f, 31, 1);
			this.kaddObject(352f, 88f, 31, 1);
			this.kaddObject(336f, 56f, 31, 1);
			this.kaddObject(144f, 152f, 31, 1);
			this.kaddObject(216f, 120f, 31, 1);
			this.kaddObject(144f, 184f, 31, 1);
			this.kaddObject(144f, 216f, 31, 1);
			this.kaddObject(216f, 184f, 31, 1);
			this.kaddObject(216f, 216f, 31, 1);
			this.kaddObject(216f, 152f, 31, 1);
			this.kaddObject(208f, 56f, 31, 1);
			this.kaddObject(184f, 56f, 31, 1);
			break;
		case 108:
			this.kaddObject(136f, 112f, 31, 1);
			this.kaddObject(320f, 224f, 31, 1);
			this.kaddObject(352f, 240f, 31, 1);
			this.kaddObject(336f, 208f, 31, 1);
			this.kaddObject(320f, 184f, 31, 1);
			this.kaddObject(304f, 160f, 31, 1);
			this.kaddObject(320f, 136f, 31, 1);
			this.kaddObject(336f, 112f, 31, 1);
			this.kaddObject(352f, 80f, 31, 1);
			this.kaddObject(328f, 80f, 31, 1);
			this.kaddObject(304f, 80f, 31, 1);
			this.kaddObject(280f, 56f, 31, 1);
			this.kaddObject(256f, 32f, 31, 1);
			this.kaddObject(296f, 208f, 31, 1);
			this.kaddObject(184f, 200f, 31, 1);
			this.kaddObject(120f, 80f, 31, 1);
			this.kaddObject(168f, 80f, 31, 1);
			this.kaddObject(144f, 80f, 31, 1);
			this.kaddObject(216f, 184f, 31, 1);
			this.kaddObject(192f, 56f, 31, 1);
			this.kaddObject(160f, 224f, 31, 1);
			this.kaddObject(160f, 136f, 31, 1);
			this.kaddObject(264f, 184f, 31, 1);
			this.kaddObject(176f, 160f, 31, 1);
			this.kaddObject(160f, 184f, 31, 1);
			this.kaddObject(128f, 240f, 31, 1);
			this.kaddObject(144f, 208f, 31, 1);
			this.kaddObject(240f, 168f, 31, 1);
			this.kaddObject(216f, 32f, 31, 1);
			this.kaddObject(232f, 8f, 31, 1);
			break;
		// Pattern pieces can start left of 0 or reach past 480. Because the two slices sit side by
		// side, such pieces overlap the neighbouring slice's area on screen.
		case 42:
			this.kaddObject(5f, 103f, 486, 5);
			this.kaddObject(0f, -16f, 67, 2);
			this.kaddObject(299f, 284f, 492, 5);
			this.kaddObject(357f, 169f, 67, 2);
			this.kaddObject(32f, 216f, 31, 1);
			this.kaddObject(112f, 200f, 31, 1);
			this.kaddObject(176f, 152f, 31, 1);
			this.kaddObject(248f, 96f, 31, 1);
			this.kaddObject(320f, 96f, 31, 1);
			this.kaddObject(-15f, 283f, 491, 5);
			break;
		case 43:
			this.kaddObject(30f, 176f, 487, 5);
			this.kaddObject(281f, 283f, 492, 5);
			this.kaddObject(0f, 80f, 67, 2);
			this.kaddObject(336f, 165f, 67, 2);
			this.kaddObject(24f, 264f, 31, 1);
			this.kaddObject(88f, 248f, 31, 1);
			this.kaddObject(160f, 224f, 31, 1);
			this.kaddObject(216f, 184f, 31, 1);
			this.kaddObject(264f, 128f, 31, 1);
			this.kaddObject(328f, 88f, 31, 1);
			this.kaddObject(-11f, 286f, 491, 5);
			break;
		case 44:
			this.kaddObject(-32f, 279f, 492, 5);
			this.kaddObject(22f, 162f, 67, 2);
			this.kaddObject(345f, 113f, 485, 5);
			this.kaddObject(368f, 0f, 67, 2);
			this.kaddObject(32f, 72f, 31, 1);
			this.kaddObject(80f, 72f, 31, 1);
			this.kaddObject(128f, 72f, 31, 1);
			this.kaddObject(176f, 72f, 31, 1);
			this.kaddObject(224f, 72f, 31, 1);
			this.kaddObject(272f, 72f, 31, 1);
			this.kaddObject(256f, 120f, 31, 1);
			this.kaddObject(208f, 120f, 31, 1);
			this.kaddObject(152f, 120f, 31, 1);
			this.kaddObject(104f, 120f, 31, 1);
			this.kaddObject(320f, 280f, 492, 5);
			break;
		case 45:
			this.kaddObject(288f, 144f, 484, 5);
			this.kaddObject(30f, 109f, 487, 5);
			this.kaddObject(200f, 280f, 492, 5);
			this.kaddObject(8f, 8f, 67, 2);
			this.kaddObject(256f, 160f, 67, 2);
			this.kaddObject(448f, 0f, 67, 2);
			this.kaddObject(56f, 216f, 31, 1);
			this.kaddObject(96f, 176f, 31, 1);
			this.kaddObject(152f, 128f, 31, 1);
			this.kaddObject(208f, 80f, 31, 1);
			this.kaddObject(272f, 40f, 31, 1);
			this.kaddObject(328f, 80f, 31, 1);
			this.kaddObject(376f, 128f, 31, 1);
			this.kaddObject(432f, 184f, 31, 1);
			this.kaddObject(-8f, 280f, 491, 5);
			this.kaddObject(432f, 280f, 491, 5);
			break;
		case 46:
			this.kaddObject(-56f, 280f, 492, 5);
			this.kaddObject(40f, 152f, 484, 5);
			this.kaddObject(283f, 108f, 487, 5);
			this.kaddObject(8f, 160f, 67, 2);
			this.kaddObject(256f, 8f, 67, 2);
			this.kaddObject(16f, 48f, 31, 1);
			this.kaddObject(80f, 104f, 31, 1);
			this.kaddObject(136f, 160f, 31, 1);
			this.kaddObject(200f, 208f, 31, 1);
			this.kaddObject(280f, 216f, 31, 1);
			this.kaddObject(352f, 208f, 31, 1);
			this.kaddObject(408f, 152f, 31, 1);
			this.kaddObject(240f, 272f, 491, 5);
			break;
		case 47:
			this.kaddObject(16f, 0f, 67, 2);
			this.kaddObject(280f, 280f, 492, 5);
			this.kaddObject(144f, 0f, 67, 2);
			this.kaddObject(360f, 280f, 492, 5);
			this.kaddObject(336f, 160f, 67, 2);
			this.kaddObject(416f, 160f, 67, 2);
			this.kaddObject(56f, 192f, 31, 1);
			this.kaddObject(136f, 192f, 31, 1);
			this.kaddObject(208f, 176f, 31, 1);
			this.kaddObject(264f, 120f, 31, 1);
			this.kaddObject(328f, 64f, 31, 1);
			this.kaddObject(-8f, 280f, 491, 5);
			this.kaddObject(136f, 280f, 491, 5);
			break;
		case 48:
			this.kaddObject(-40f, 280f, 492, 5);
			this.kaddObject(72f, 280f, 492, 5);
			this.kaddObject(16f, 160f, 67, 2);
			this.kaddObject(128f, 160f, 67, 2);
			this.kaddObject(352f, -16f, 67, 2);
			this.kaddObject(24f, 72f, 31, 1);
			this.kaddObject(112f, 72f, 31, 1);
			this.kaddObject(216f, 88f, 31, 1);
			this.kaddObject(288f, 152f, 31, 1);
			this.kaddObject(368f, 216f, 31, 1);
			this.kaddObject(336f, 280f, 491, 5);
			break;
		case 49:
			this.kaddObject(176f, 280f, 493, 5);
			this.kaddObject(0f, 144f, 68, 2);
			this.kaddObject(240f, 240f, 68, 2);
			this.kaddObject(240f, 32f, 68, 2);
			this.kaddObject(-72f, 280f, 493, 5);
			break;
		case 50:
			this.kaddObject(-64f, 280f, 493, 5);
			this.kaddObject(0f, 16f, 68, 2);
			this.kaddObject(0f, 240f, 68, 2);
			this.kaddObject(336f, 112f, 68, 2);
			this.kaddObject(32f, 128f, 31, 1);
			this.kaddObject(112f, 128f, 31, 1);
			this.kaddObject(192f, 128f, 31, 1);
			this.kaddObject(264f, 88f, 31, 1);
			this.kaddObject(328f, 40f, 31, 1);
			this.kaddObject(264f, 184f, 31, 1);
			this.kaddObject(336f, 224f, 31, 1);
			this.kaddObject(264f, 272f, 493, 5);
			break;
		case 51:
			this.kaddObject(112f, 192f, 482, 5);
			this.kaddObject(-24f, 16f, 90, 2);
			this.kaddObject(280f, 104f, 90, 2);
			this.kaddObject(16f, 192f, 31, 1);
			this.kaddObject(88f, 152f, 31, 1);
			this.kaddObject(152f, 104f, 31, 1);
			this.kaddObject(200f, 152f, 31, 1);
			this.kaddObject(264f, 184f, 31, 1);
			this.kaddObject(328f, 232f, 31, 1);
			this.kaddObject(392f, 232f, 31, 1);
			this.kaddObject(448f, 168f, 31, 1);
			this.kaddObject(424f, 80f, 31, 1);
			this.kaddObject(344f, 32f, 31, 1);
			this.kaddObject(248f, 24f, 31, 1);
			this.kaddObject(192f, 56f, 31, 1);
			this.kaddObject(48f, 280f, 493, 5);
			this.kaddObject(-72f, 280f, 493, 5);
			this.kaddObject(208f, 280f, 493, 5);
			this.kaddObject(104f, 216f, 91, 2);
			break;
		case 52:
			this.kaddObject(280f, 144f, 481, 5);
			this.kaddObject(16f, 128f, 91, 2);
			this.kaddObject(200f, 280f, 493, 5);
			this.kaddObject(240f, -16f, 90, 2);
			this.kaddObject(264f, 216f, 90, 2);
			this.kaddObject(16f, 48f, 31, 1);
			this.kaddObject(80f, 24f, 31, 1);
			this.kaddObject(152f, 56f, 31, 1);
			this.kaddObject(208f, 104f, 31, 1);
			this.kaddObject(288f, 128f, 31, 1);
			this.kaddObject(360f, 104f, 31, 1);
			this.kaddObject(440f, 144f, 31, 1);
			this.kaddObject(448f, 48f, 31, 1);
			this.kaddObject(152f, 176f, 31, 1);
			this.kaddObject(360f, 184f, 31, 1);
			this.kaddObject(-48f, 280f, 493, 5);
			break;
		case 53:
			this.kaddObject(-24f, 16f, 90, 2);
			this.kaddObject(400f, 216f, 90, 2);
			this.kaddObject(200f, 88f, 91, 2);
			this.kaddObject(384f, 8f, 90, 2);
			this.kaddObject(-80f, 288f, 493, 5);
			this.kaddObject(16f, 288f, 493, 5);
			this.kaddObject(152f, 288f, 493, 5);
			this.kaddObject(328f, 288f, 493, 5);
			this.kaddObject(72f, 216f, 90, 2);
			break;
		case 54:
			this.kaddObject(-16f, 16f, 90, 2);
			this.kaddObject(264f, 80f, 90, 2);
			this.kaddObject(-64f, 280f, 493, 5);
			this.kaddObject(144f, 280f, 493, 5);
			this.kaddObject(208f, 280f, 493, 5);
			this.kaddObject(208f, 216f, 90, 2);
			break;
		case 55:
			this.kaddObject(16f, 216f, 90, 2);
			this.kaddObject(32f, 64f, 31, 1);
			this.kaddObject(88f, 112f, 31, 1);
			this.kaddObject(144f, 160f, 31, 1);
			this.kaddObject(208f, 208f, 31, 1);
			this.kaddObject(280f, 232f, 31, 1);
			this.kaddObject(344f, 192f, 31, 1);
			this.kaddObject(392f, 152f, 31, 1);
			this.kaddObject(224f, 32f, 91, 2);
			this.kaddObject(376f, 208f, 91, 2);
			this.kaddObject(-40f, 280f, 493, 5);
			this.kaddObject(304f, 280f, 493, 5);
			this.kaddObject(160f, 280f, 493, 5);
			break;
		case 56:
			this.kaddObject(16f, -88f, 67, 2);
			this.kaddObject(160f, 40f, 31, 1);
			this.kaddObject(224f, 136f, 31, 1);
			this.kaddObject(160f, 192f, 31, 1);
			this.kaddObject(224f, 216f, 31, 1);
			this.kaddObject(96f, 88f, 31, 1);
			this.kaddObject(160f, 128f, 31, 1);
			this.kaddObject(224f, 64f, 31, 1);
			this.kaddObject(280f, 136f, 31, 1);
			this.kaddObject(280f, 40f, 31, 1);
			this.kaddObject(280f, 192f, 31, 1);
			this.kaddObject(336f, 96f, 31, 1);
			this.kaddObject(-80f, 280f, 493, 5);
			this.kaddObject(280f, 280f, 493, 5);
			this.kaddObject(16f, 160f, 67, 2);
			this.kaddObject(384f, 160f, 67, 2);
			this.kaddObject(384f, -88f, 67, 2);
			break;
		case 57:
			this.kaddObject(40f, 24f, 487, 5);
			this.kaddObject(271f, 142f, 484, 5);
			this.kaddObject(16f, -88f, 67, 2);
			this.kaddObject(448f, -16f, 67, 2);
			this.kaddObject(448f, 16f, 67, 2);
			this.kaddObject(176f, 40f, 31, 1);
			this.kaddObject(136f, 80f, 31, 1);
			this.kaddObject(136f, 120f, 31, 1);
			this.kaddObject(224f, 40f, 31, 1);
			this.kaddObject(272f, 40f, 31, 1);
			this.kaddObject(320f, 40f, 31, 1);
			this.kaddObject(368f, 80f, 31, 1);
			this.kaddObject(368f, 128f, 31, 1);
			this.kaddObject(368f, 176f, 31, 1);
			this.kaddObject(200f, 8f, 31, 1);
			this.kaddObject(296f, 8f, 31, 1);
			this.kaddObject(136f, 168f, 31, 1);
			this.kaddObject(-72f, 280f, 493, 5);
			this.kaddObject(136f, 280f, 493, 5);
			this.kaddObject(336f, 280f, 493, 5);
			this.kaddObject(248f, 8f, 31, 1);
			this.kaddObject(24f, 160f, 67, 2);
			this.kaddObject(240f, 160f, 67, 2);
			break;
		case 58:
			this.kaddObject(24f, -80f, 67, 2);
			this.kaddObject(448f, -16f, 67, 2);
			this.kaddObject(448f, 32f, 67, 2);
			this.kaddObject(128f, 152f, 31, 1);
			this.kaddObject(176f, 200f, 31, 1);
			this.kaddObject(224f, 248f, 31, 1);
			this.kaddObject(280f, 248f, 31, 1);
			this.kaddObject(328f, 208f, 31, 1);
			this.kaddObject(376f, 152f, 31, 1);
			this.kaddObject(24f, 160f, 67, 2);
			this.kaddObject(240f, -64f, 67, 2);
			this.kaddObject(240f, 40f, 67, 2);
			this.kaddObject(-24f, 280f, 492, 5);
			this.kaddObject(184f, 280f, 492, 5);
			this.kaddObject(392f, 280f, 492, 5);
			break;
		case 59:
			this.kaddObject(0f, 0f, 90, 2);
			this.kaddObject(16f, 144f, 31, 1);
			this.kaddObject(56f, 184f, 31, 1);
			this.kaddObject(96f, 216f, 31, 1);
			this.kaddObject(144f, 240f, 31, 1);
			this.kaddObject(184f, 240f, 31, 1);
			this.kaddObject(232f, 216f, 31, 1);
			this.kaddObject(280f, 184f, 31, 1);
			this.kaddObject(320f, 152f, 31, 1);
			this.kaddObject(360f, 120f, 31, 1);
			this.kaddObject(88f, 88f, 90, 2);
			this.kaddObject(240f, 8f, 91, 2);
			this.kaddObject(160f, 88f, 91, 2);
			this.kaddObject(-64f, 280f, 493, 5);
			this.kaddObject(48f, 280f, 493, 5);
			this.kaddObject(160f, 280f, 493, 5);
			break;
		case 60:
			this.kaddObject(104f, 80f, 31, 1);
			this.kaddObject(64f, 120f, 31, 1);
			this.kaddObject(152f, 48f, 31, 1);
			this.kaddObject(200f, 48f, 31, 1);
			this.kaddObject(288f, 208f, 90, 2);
			this.kaddObject(248f, 48f, 31, 1);
			this.kaddObject(304f, 48f, 31, 1);
			this.kaddObject(352f, 96f, 31, 1);
			this.kaddObject(400f, 144f, 31, 1);
			this.kaddObject(216f, 136f, 90, 2);
			this.kaddObject(128f, 136f, 91, 2);
			this.kaddObject(-24f, 280f, 493, 5);
			this.kaddObject(96f, 280f, 493, 5);
			this.kaddObject(224f, 280f, 493, 5);
			this.kaddObject(56f, 208f, 91, 2);
			break;
		case 61:
			this.kaddObject(0f, -40f, 364, 2);
			this.kaddObject(352f, -32f, 364, 2);
			this.kaddObject(40f, 152f, 31, 1);
			this.kaddObject(88f, 176f, 31, 1);
			this.kaddObject(136f, 200f, 31, 1);
			this.kaddObject(176f, 216f, 31, 1);
			this.kaddObject(216f, 232f, 31, 1);
			this.kaddObject(268f, 227f, 31, 1);
			this.kaddObject(321f, 230f, 31, 1);
			this.kaddObject(378f, 221f, 31, 1);
			this.kaddObject(434f, 218f, 31, 1);
			this.kaddObject(-64f, 280f, 493, 5);
			this.kaddObject(280f, 280f, 493, 5);
			break;
		case 62:
			this.kaddObject(0f, -32f, 364, 2);
			this.kaddObject(192f, -32f, 364, 2);
			this.kaddObject(-72f, 280f, 493, 5);
			this.kaddObject(128f, 280f, 493, 5);
			break;
		case 63:
			this.kaddObject(0f, -32f, 364, 2);
			this.kaddObject(128f, -32f, 364, 2);
			this.kaddObject(256f, -32f, 472, 2);
			this.kaddObject(-72f, 272f, 493, 5);
			this.kaddObject(64f, 272f, 493, 5);
			this.kaddObject(192f, 272f, 493, 5);
			break;
		case 64:
			this.kaddObject(0f, 0f, 364, 2);
			this.kaddObject(176f, 0f, 364, 2);
			this.kaddObject(368f, 8f, 364, 2);
			this.kaddObject(192f, 120f, 31, 1);
			this.kaddObject(240f, 120f, 31, 1);
			this.kaddObject(288f, 120f, 31, 1);
			this.kaddObject(336f, 120f, 31, 1);
			this.kaddObject(192f, 152f, 31, 1);
			this.kaddObject(240f, 152f, 31, 1);
			this.kaddObject(288f, 152f, 31, 1);
			this.kaddObject(336f, 152f, 31, 1);
			this.kaddObject(-64f, 280f, 493, 5);
			this.kaddObject(112f, 280f, 493, 5);
			this.kaddObject(304f, 280f, 493, 5);
			break;
		case 68:
			this.kaddObject(-32f, 280f, 493, 5);
			this.kaddObject(16f, 152f, 94, 2);
			this.kaddObject(128f, 280f, 493, 5);
			this.kaddObject(288f, 280f, 493, 5);
			this.kaddObject(328f, 152f, 94, 2);
			this.kaddObject(160f, 152f, 93, 2);
			this.kaddObject(32f, 160f, 31, 1);
			this.kaddObject(80f, 120f, 31, 1);
			this.kaddObject(136f, 96f, 31, 1);
			this.kaddObject(192f, 80f, 31, 1);
			this.kaddObject(240f, 80f, 31, 1);
			this.kaddObject(304f, 96f, 31, 1);
			this.kaddObject(464f, 144f, 31, 1);
			this.kaddObject(352f, 144f, 31, 1);
			this.kaddObject(416f, 160f, 31, 1);
			break;
		case 69:
			this.kaddObject(-24f, 280f, 493, 5);
			this.kaddObject(120f, 280f, 493, 5);
			this.kaddObject(264f, 280f, 493, 5);
			this.kaddObject(16f, 152f, 94, 2);
			this.kaddObject(144f, 152f, 93, 2);
			this.kaddObject(304f, 152f, 93, 2);
			this.kaddObject(24f, 136f, 31, 1);
			this.kaddObject(64f, 112f, 31, 1);
			this.kaddObject(104f, 96f, 31, 1);
			this.kaddObject(144f, 80f, 31, 1);
			this.kaddObject(184f, 64f, 31, 1);
			this.kaddObject(224f, 56f, 31, 1);
			this.kaddObject(264f, 48f, 31, 1);
			this.kaddObject(304f, 48f, 31, 1);
			this.kaddObject(344f, 48f, 31, 1);
			this.kaddObject(392f, 48f, 31, 1);
			this.kaddObject(432f, 48f, 31, 1);
			break;
		case 70:
			this.kaddObject(-72f, 288f, 493, 5);
			this.kaddObject(120f, 280f, 493, 5);
			this.kaddObject(208f, 280f, 493, 5);
			this.kaddObject(296f, 280f, 493, 5);
			this.kaddObject(8f, 160f, 471, 2);
			this.kaddObject(168f, 32f, 31, 1);
			this.kaddObject(136f, 32f, 31, 1);
			this.kaddObject(88f, 72f, 31, 1);
			this.kaddObject(120f, 104f, 31, 1);
			this.kaddObject(152f, 128f, 31, 1);
			this.kaddObject(184f, 160f, 31, 1);
			this.kaddObject(216f, 192f, 31, 1);
			this.kaddObject(248f, 224f, 31, 1);
			this.kaddObject(280f, 224f, 31, 1);
			this.kaddObject(200f, 64f, 31, 1);
			this.kaddObject(232f, 96f, 31, 1);
			this.kaddObject(264f, 128f, 31, 1);
			this.kaddObject(296f, 160f, 31, 1);
			this.kaddObject(336f, 192f, 31, 1);
			this.kaddObject(384f, 208f, 31, 1);
			this.kaddObject(432f, 208f, 31, 1);
			this.kaddObject(192f, 0f, 90, 2);
			this.kaddObject(264f, 72f, 90, 2);
			this.kaddObject(352f, 104f, 68, 2);
			break;
		case 71:
			this.kaddObject(16f, 160f, 471, 2);
			this.kaddObject(112f, 160f, 471, 2);
			this.kaddObject(416f, 160f, 471, 2);
			this.kaddObject(256f, 96f, 464, 2);
			this.kaddObject(48f, 16f, 31, 1);
			this.kaddObject(96f, 48f, 31, 1);
			this.kaddObject(136f, 88f, 31, 1);
			this.kaddObject(200f, 88f, 31, 1);
			this.kaddObject(240f, 56f, 31, 1);
			this.kaddObject(280f, 16f, 31, 1);
			this.kaddObject(328f, 48f, 31, 1);
			this.kaddObject(384f, 80f, 31, 1);
			this.kaddObject(-64f, 288f, 493, 5);
			this.kaddObject(40f, 288f, 493, 5);
			this.kaddObject(184f, 288f, 493, 5);
			this.kaddObject(328f, 288f, 493, 5);
			break;
		case 72:
			this.kaddObject(16f, 112f, 31, 1);
			this.kaddObject(56f, 112f, 31, 1);
			this.kaddObject(96f, 112f, 31, 1);
			this.kaddObject(136f, 104f, 31, 1);
			this.kaddObject(176f, 88f, 31, 1);
			this.kaddObject(216f, 64f, 31, 1);
			this.kaddObject(256f, 56f, 31, 1);
			this.kaddObject(296f, 48f, 31, 1);
			this.kaddObject(336f, 48f, 31, 1);
			this.kaddObject(-72f, 288f, 493, 5);
			this.kaddObject(24f, 288f, 493, 5);
			this.kaddObject(184f, 288f, 493, 5);
			this.kaddObject(256f, 184f, 477, 2);
			this.kaddObject(88f, 160f, 471, 2);
			this.kaddObject(256f, 120f, 469, 2);
			this.kaddObject(8f, 160f, 471, 2);
			break;
		case 73:
			this.kaddObject(-56f, 288f, 493, 5);
			this.kaddObject(32f, 288f, 493, 5);
			this.kaddObject(126f, 288f, 493, 5);
			this.kaddObject(222f, 288f, 493, 5);
			this.kaddObject(280f, 288f, 493, 5);
			this.kaddObject(16f, 176f, 469, 2);
			this.kaddObject(184f, 176f, 469, 2);
			this.kaddObject(104f, 176f, 470, 2);
			this.kaddObject(352f, 184f, 480, 2);
			this.kaddObject(272f, 184f, 478, 2);
			this.kaddObject(24f, 72f, 31, 1);
			this.kaddObject(88f, 72f, 31, 1);
			this.kaddObject(152f, 72f, 31, 1);
			this.kaddObject(216f, 72f, 31, 1);
			this.kaddObject(280f, 72f, 31, 1);
			this.kaddObject(344f, 72f, 31, 1);
			this.kaddObject(56f, 120f, 31, 1);
			this.kaddObject(120f, 120f, 31, 1);
			this.kaddObject(184f, 120f, 31, 1);
			this.kaddObject(248f, 120f, 31, 1);
			this.kaddObject(312f, 120f, 31, 1);
			this.kaddObject(384f, 120f, 31, 1);
			this.kaddObject(432f, 120f, 31, 1);
			this.kaddObject(472f, 120f, 31, 1);
			this.kaddObject(408f, 72f, 31, 1);
			break;
		case 74:
			this.kaddObject(0f, 176f, 469, 2);
			this.kaddObject(0f, 176f, 469, 2);
			this.kaddObject(88f, 176f, 469, 2);
			this.kaddObject(312f, 176f, 469, 2);
			this.kaddObject(400f, 176f, 469, 2);
			this.kaddObject(56f, 104f, 31, 1);
			this.kaddObject(120f, 112f, 31, 1);
			this.kaddObject(176f, 152f, 31, 1);
			this.kaddObject(232f, 208f, 31, 1);
			this.kaddObject(280f, 152f, 31, 1);
			this.kaddObject(336f, 128f, 31, 1);
			this.kaddObject(392f, 112f, 31, 1);
			this.kaddObject(224f, -32f, 67, 2);
			this.kaddObject(-72f, 288f, 493, 5);
			this.kaddObject(32f, 288f, 493, 5);
			this.kaddObject(224f, 280f, 493, 5);
			this.kaddObject(312f, 288f, 493, 5);
			this.kaddObject(168f, 288f, 492, 5);
			break;
		case 75:
			this.kaddObject(64f, 176f, 470, 2);
			this.kaddObject(152f, 184f, 479, 2);
			this.kaddObject(240f, 184f, 478, 2);
			this.kaddObject(72f, 144f, 31, 1);
			this.kaddObject(32f, 176f, 31, 1);
			this.kaddObject(0f, 216f, 31, 1);
			this.kaddObject(120f, 144f, 31, 1);
			this.kaddObject(168f, 144f, 31, 1);
			this.kaddObject(224f, 144f, 31, 1);
			this.kaddObject(272f, 144f, 31, 1);
			this.kaddObject(328f, 168f, 31, 1);
			this.kaddObject(368f, 200f, 31, 1);
			this.kaddObject(408f, 232f, 31, 1);
			this.kaddObject(0f, 288f, 493, 5);
			this.kaddObject(64f, 288f, 493, 5);
			this.kaddObject(160f, 288f, 493, 5);
			break;
		case 76:
			this.kaddObject(-64f, 288f, 493, 5);
			this.kaddObject(40f, 288f, 493, 5);
			this.kaddObject(32f, 176f, 470, 2);
			this.kaddObject(104f, 192f, 480, 2);
			this.kaddObject(320f, 168f, 483, 5);
			this.kaddObject(360f, 176f, 470, 2);
			this.kaddObject(360f, 136f, 477, 2);
			this.kaddObject(64f, 136f, 479, 2);
			this.kaddObject(360f, 80f, 479, 2);
			this.kaddObject(8f, 144f, 31, 1);
			this.kaddObject(48f, 120f, 31, 1);
			this.kaddObject(88f, 104f, 31, 1);
			this.kaddObject(312f, 32f, 31, 1);
			this.kaddObject(352f, 32f, 31, 1);
			this.kaddObject(392f, 32f, 31, 1);
			this.kaddObject(432f, 32f, 31, 1);
			this.kaddObject(128f, 112f, 31, 1);
			this.kaddObject(168f, 136f, 31, 1);
			this.kaddObject(208f, 136f, 31, 1);
			this.kaddObject(248f, 120f, 31, 1);
			this.kaddObject(288f, 104f, 31, 1);
			this.kaddObject(328f, 80f, 31, 1);
			this.kaddObject(280f, 288f, 493, 5);
			break;
		case 77:
			this.kaddObject(32f, 176f, 470, 2);
			this.kaddObject(176f, 176f, 470, 2);
			this.kaddObject(16f, 8f, 90, 2);
			this.kaddObject(312f, 8f, 90, 2);
			this.kaddObject(336f, 208f, 91, 2);
			this.kaddObject(8f, 136f, 31, 1);
			this.kaddObject(88f, 136f, 31, 1);
			this.kaddObject(128f, 136f, 31, 1);
			this.kaddObject(168f, 136f, 31, 1);
			this.kaddObject(208f, 136f, 31, 1);
			this.kaddObject(248f, 168f, 31, 1);
			this.kaddObject(248f, 136f, 31, 1);
			this.kaddObject(248f, 104f, 31, 1);
			this.kaddObject(280f, 136f, 31, 1);
			this.kaddObject(312f, 136f, 31, 1);
			this.kaddObject(344f, 136f, 31, 1);
			this.kaddObject(280f, 104f, 31, 1);
			this.kaddObject(280f, 168f, 31, 1);
			this.kaddObject(312f, 168f, 31, 1);
			this.kaddObject(312f, 104f, 31, 1);
			this.kaddObject(280f, 72f, 31, 1);
			this.kaddObject(280f, 200f, 31, 1);
			this.kaddObject(48f, 136f, 31, 1);
			this.kaddObject(-48f, 288f, 493, 5);
			this.kaddObject(104f, 288f, 493, 5);
			this.kaddObject(272f, 280f, 493, 5);
			break;
		case 80:
			this.kaddObject(144f, 104f, 485, 5);
			this.kaddObject(80f, 24f, 90, 2);
			this.kaddObject(152f, 96f, 90, 2);
			this.kaddObject(232f, 96f, 91, 2);
			this.kaddObject(312f, 16f, 91, 2);
			this.kaddObject(8f, 120f, 31, 1);
			this.kaddObject(56f, 136f, 31, 1);
			this.kaddObject(104f, 160f, 31, 1);
			this.kaddObject(144f, 184f, 31, 1);
			this.kaddObject(184f, 208f, 31, 1);
			this.kaddObject(224f, 224f, 31, 1);
			this.kaddObject(264f, 224f, 31, 1);
			this.kaddObject(312f, 224f, 31, 1);
			this.kaddObject(360f, 200f, 31, 1);
			this.kaddObject(400f, 168f, 31, 1);
			this.kaddObject(-32f, 280f, 493, 5);
			this.kaddObject(72f, 280f, 493, 5);
			this.kaddObject(176f, 280f, 493, 5);
			this.kaddObject(280f, 280f, 493, 5);
			break;
		case 81:
			this.kaddObject(216f, -40f, 476, 5);
			this.kaddObject(416f, -40f, 476, 5);
			this.kaddObject(0f, -48f, 476, 5);
			this.kaddObject(328f, 144f, 31, 1);
			this.kaddObject(368f, 144f, 31, 1);
			this.kaddObject(416f, 144f, 31, 1);
			this.kaddObject(464f, 144f, 31, 1);
			this.kaddObject(48f, 136f, 31, 1);
			this.kaddObject(88f, 136f, 31, 1);
			this.kaddObject(128f, 136f, 31, 1);
			this.kaddObject(168f, 136f, 31, 1);
			this.kaddObject(-16f, 280f, 492, 5);
			this.kaddObject(200f, 280f, 492, 5);
			this.kaddObject(400f, 272f, 492, 5);
			break;
		case 82:
			this.kaddObject(48f, -48f, 476, 5);
			this.kaddObject(296f, -48f, 476, 5);
			this.kaddObject(16f, 136f, 31, 1);
			this.kaddObject(56f, 136f, 31, 1);
			this.kaddObject(96f, 136f, 31, 1);
			this.kaddObject(136f, 136f, 31, 1);
			this.kaddObject(176f, 136f, 31, 1);
			this.kaddObject(216f, 144f, 31, 1);
			this.kaddObject(256f, 160f, 31, 1);
			this.kaddObject(296f, 176f, 31, 1);
			this.kaddObject(336f, 176f, 31, 1);
			this.kaddObject(384f, 176f, 31, 1);
			this.kaddObject(32f, 280f, 492, 5);
			this.kaddObject(280f, 280f, 492, 5);
			break;
		// Patterns 150 to 156 come from the Level0, Level2 and Level3 tables.
		case 150:
			this.kaddObject(0f, 50f, 67, 2);
			this.kaddObject(24f, 264f, 31, 1);
			this.kaddObject(88f, 248f, 31, 1);
			this.kaddObject(160f, 224f, 31, 1);
			this.kaddObject(216f, 184f, 31, 1);
			this.kaddObject(264f, 128f, 31, 1);
			this.kaddObject(328f, 88f, 31, 1);
			this.kaddObject(-11f, 286f, 491, 5);
			break;
		case 151:
			this.kaddObject(192f, 120f, 67, 2);
			this.kaddObject(48f, 48f, 31, 1);
			this.kaddObject(96f, 48f, 31, 1);
			this.kaddObject(152f, 48f, 31, 1);
			this.kaddObject(208f, 48f, 31, 1);
			this.kaddObject(264f, 48f, 31, 1);
			this.kaddObject(312f, 48f, 31, 1);
			this.kaddObject(184f, 280f, 491, 5);
			break;
		case 152:
			this.kaddObject(192f, 160f, 67, 2);
			this.kaddObject(376f, 24f, 31, 1);
			this.kaddObject(96f, 48f, 31, 1);
			this.kaddObject(152f, 80f, 31, 1);
			this.kaddObject(208f, 104f, 31, 1);
			this.kaddObject(264f, 88f, 31, 1);
			this.kaddObject(312f, 48f, 31, 1);
			this.kaddObject(184f, 280f, 491, 5);
			break;
		case 153:
			this.kaddObject(192f, -8f, 67, 2);
			this.kaddObject(344f, 192f, 31, 1);
			this.kaddObject(96f, 192f, 31, 1);
			this.kaddObject(144f, 192f, 31, 1);
			this.kaddObject(200f, 192f, 31, 1);
			this.kaddObject(248f, 192f, 31, 1);
			this.kaddObject(296f, 192f, 31, 1);
			this.kaddObject(184f, 280f, 491, 5);
			break;
		case 154:
			this.kaddObject(152f, 240f, 68, 2);
			this.kaddObject(280f, 136f, 31, 1);
			this.kaddObject(96f, 104f, 31, 1);
			this.kaddObject(144f, 128f, 31, 1);
			this.kaddObject(328f, 136f, 31, 1);
			this.kaddObject(192f, 160f, 31, 1);
			this.kaddObject(240f, 160f, 31, 1);
			this.kaddObject(152f, 280f, 492, 5);
			break;
		case 155:
			this.kaddObject(152f, 0f, 68, 2);
			this.kaddObject(280f, 120f, 31, 1);
			this.kaddObject(104f, 192f, 31, 1);
			this.kaddObject(144f, 152f, 31, 1);
			this.kaddObject(320f, 152f, 31, 1);
			this.kaddObject(192f, 120f, 31, 1);
			this.kaddObject(232f, 80f, 31, 1);
			this.kaddObject(152f, 280f, 492, 5);
			break;
		case 156:
			this.kaddObject(144f, 120f, 68, 2);
			this.kaddObject(248f, 48f, 31, 1);
			this.kaddObject(104f, 216f, 31, 1);
			this.kaddObject(152f, 216f, 31, 1);
			this.kaddObject(200f, 216f, 31, 1);
			this.kaddObject(248f, 216f, 31, 1);
			this.kaddObject(296f, 216f, 31, 1);
			this.kaddObject(104f, 48f, 31, 1);
			this.kaddObject(296f, 48f, 31, 1);
			this.kaddObject(152f, 48f, 31, 1);
			this.kaddObject(200f, 48f, 31, 1);
			this.kaddObject(152f, 280f, 492, 5);
			break;
		case 157:
			this.kaddObject(184f, 80f, 31, 1);
			this.kaddObject(248f, 160f, 31, 1);
			this.kaddObject(384f, 80f, 31, 1);
			this.kaddObject(352f, 120f, 31, 1);
			this.kaddObject(312f, 160f, 31, 1);
			this.kaddObject(280f, 200f, 31, 1);
			this.kaddObject(72f, 128f, 31, 1);
			this.kaddObject(216f, 120f, 31, 1);
			this.kaddObject(104f, 80f, 31, 1);
			this.kaddObject(144f, 40f, 31, 1);
			break;
		case 158:
			this.kaddObject(200f, 216f, 31, 1);
			this.kaddObject(384f, 120f, 31, 1);
			this.kaddObject(352f, 120f, 31, 1);
			this.kaddObject(328f, 120f, 31, 1);
			this.kaddObject(232f, 216f, 31, 1);
			this.kaddObject(72f, 80f, 31, 1);
			this.kaddObject(168f, 216f, 31, 1);
			this.kaddObject(104f, 80f, 31, 1);
			this.kaddObject(136f, 80f, 31, 1);
			this.kaddObject(168f, 80f, 31, 1);
			this.kaddObject(264f, 216f, 31, 1);
			this.kaddObject(416f, 120f, 31, 1);
			break;
		case 159:
			this.kaddObject(184f, 176f, 31, 1);
			this.kaddObject(216f, 144f, 31, 1);
			this.kaddObject(184f, 144f, 31, 1);
			this.kaddObject(152f, 144f, 31, 1);
			this.kaddObject(216f, 176f, 31, 1);
			this.kaddObject(152f, 112f, 31, 1);
			this.kaddObject(152f, 176f, 31, 1);
			this.kaddObject(184f, 112f, 31, 1);
			this.kaddObject(216f, 112f, 31, 1);
			this.kaddObject(248f, 112f, 31, 1);
			this.kaddObject(248f, 176f, 31, 1);
			this.kaddObject(248f, 144f, 31, 1);
			break;
		case 160:
			this.kaddObject(184f, 208f, 31, 1);
			this.kaddObject(312f, 144f, 31, 1);
			this.kaddObject(96f, 144f, 31, 1);
			this.kaddObject(152f, 144f, 31, 1);
			this.kaddObject(216f, 208f, 31, 1);
			this.kaddObject(152f, 112f, 31, 1);
			this.kaddObject(152f, 176f, 31, 1);
			this.kaddObject(184f, 80f, 31, 1);
			this.kaddObject(216f, 80f, 31, 1);
			this.kaddObject(248f, 112f, 31, 1);
			this.kaddObject(248f, 176f, 31, 1);
			this.kaddObject(248f, 144f, 31, 1);
			break;
		case 161:
			this.kaddObject(56f, 176f, 31, 1);
			this.kaddObject(312f, 176f, 31, 1);
			this.kaddObject(88f, 176f, 31, 1);
			this.kaddObject(120f, 144f, 31, 1);
			this.kaddObject(24f, 144f, 31, 1);
			this.kaddObject(152f, 112f, 31, 1);
			this.kaddObject(344f, 176f, 31, 1);
			this.kaddObject(184f, 80f, 31, 1);
			this.kaddObject(216f, 80f, 31, 1);
			this.kaddObject(248f, 112f, 31, 1);
			this.kaddObject(376f, 144f, 31, 1);
			this.kaddObject(280f, 144f, 31, 1);
			break;
		case 162:
			this.kaddObject(224f, 64f, 31, 1);
			this.kaddObject(352f, 64f, 31, 1);
			this.kaddObject(96f, 216f, 31, 1);
			this.kaddObject(24f, 136f, 31, 1);
			this.kaddObject(400f, 136f, 31, 1);
			this.kaddObject(96f, 64f, 31, 1);
			this.kaddObject(168f, 136f, 31, 1);
			this.kaddObject(224f, 216f, 31, 1);
			this.kaddObject(360f, 216f, 31, 1);
			this.kaddObject(288f, 136f, 31, 1);
			break;
		default:
			// A pattern with no case, including 0, returns here. This skips the pickup and
			// bonus-box steps below, but flying objects already added stay.
			return;
		}
		// Every tenth pattern adds one flying pickup at pattern x 60, which is screen x 540 when
		// the slice is built, and a random height from 20 to 250.
		if (this.newmap == this.newmap / 10 * 10)
		{
			// Rolls of 0 and 1 give 328. Rolls of 2 and 3 give 496 while Per2X is 0, and 328 once
			// it is set, so 496 comes half the time until it is collected.
			int bonusRoll = this.VSRAND2(0, 3);
			if (bonusRoll == 0)
			{
				this.kaddObject(60f, this.VSRAND2(20, 250), 328, 3);
			}
			if (bonusRoll == 1)
			{
				this.kaddObject(60f, this.VSRAND2(20, 250), 328, 3);
			}
			if (xGameVar.Per2X == 0)
			{
				if (bonusRoll == 2)
				{
					this.kaddObject(60f, this.VSRAND2(20, 250), 496, 3);
				}
				if (bonusRoll == 3)
				{
					this.kaddObject(60f, this.VSRAND2(20, 250), 496, 3);
				}
			}
			else
			{
				if (bonusRoll == 2)
				{
					this.kaddObject(60f, this.VSRAND2(20, 250), 328, 3);
				}
				if (bonusRoll == 3)
				{
					this.kaddObject(60f, this.VSRAND2(20, 250), 328, 3);
				}
			}
		}
		// A bonus box is offered only while no bonus is active.
		if (xGameVar.GarfieldBonusActive == 0)
		{
			// The interval is re-rolled on every call. For example, newmap 24 gets a box if the
			// roll is 8 or 12, while no roll from 8 to 12 divides 25.
			int bonusInterval = this.VSRAND2(8, 12);
			if (this.newmap == this.newmap / bonusInterval * bonusInterval)
			{
				// The box goes at local x 500, just past the slice's 480 width, at a height from
				// 20 to 150. Animation 325 is what Update turns into a bonus on touch.
				this.kaddObject(500f, this.VSRAND2(20, 150), 325, 2);
			}
		}
	}
}
