/*
 * Runs the mission and end-of-run side of the GamePlay component: picking three missions per
 * round, tracking their progress, drawing the HUD and mission lists, queuing completion banners,
 * clearing the field on a crash and counting up the end screen. It works through shared static
 * state in xGameVar (Mission, Remains, Mission_Ok and the per-slot meter arrays) and singleton
 * services for animation, audio, localization and GUI. initMissions must run before the meter
 * checks and ShowMissions, because they index the localized mission table with the Mission values
 * it writes. SpeedMovement advances the meters that the MxMeter methods compare against their
 * targets. A completed mission is queued by norriliaAchievementAdd and later drained by
 * norriliaAchievementsUpdate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Checks one mission slot against a distance target (val) measured by the StartMeterSkate
    /// meter. StartLevel 1 forces val to 0, so on that level the mission can never complete. With
    /// loadMission 0 it also resets the slot's meter. Remains holds the distance still needed and
    /// feeds the "%d" subtitle in ShowMissions; for example, val 500 with the meter at 320.7 gives
    /// 500 - 320 = 180.
    /// </summary>
    private void MxMeterSkate(int val, int missionNumber, int loadMission)
    {
        if (this.StartLevel == 1)
        {
            val = 0;
        }
        if (loadMission == 0 && val == 0)
        {
            xGameVar.StartMeterSkate[missionNumber] = 0f;
        }
        if (val > 0)
        {
            xGameVar.Remains[missionNumber] = val - (int)xGameVar.StartMeterSkate[missionNumber];
            // Reaching or passing the target completes the slot. It sets Mission_Ok, plays the
            // sound, queues a banner whose subtitle is the mission's localized title, and calls
            // MissionComplet.
            if (xGameVar.StartMeterSkate[missionNumber] >= val)
            {
                xGameVar.Mission_Ok[missionNumber] = 1;
                LitJson.JsonData jsonData = VSLocalization.instance.ATXTL2("MISSIONS", "ARRAYMISSIONS");
                // A missionNumber outside 0 to 2 matches no branch, so missionName keeps whatever
                // value it held before.
                if (missionNumber == 0)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 1";
                }
                else if (missionNumber == 1)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 2";
                }
                else if (missionNumber == 2)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 3";
                }
                // Mission values pack a group and an entry, nine entries per group; for example,
                // Mission 20 reads group 2, entry 2 of ARRAYMISSIONS.
                int indexArrayMissions = xGameVar.Mission[missionNumber] / 9;
                int indexMissions = xGameVar.Mission[missionNumber] % 9;
                VSAudio.instance.NorriliaPlaySound(18, 160f, 240f, xGameVar.Son / 2);
                this.norriliaAchievementAdd(334, this.missionName, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], VSLocalization.instance.TXTL("MISSIONS", "COMPLETED"), 363);
                this.MissionComplet();
            }
        }
    }

    /// <summary>
    /// Same flow as MxMeterSkate, but it measures progress with StartMeterSuperGarfield, which
    /// SpeedMovement only advances while GarfieldBonusActive is 3. With val 0 and loadMission 0 the
    /// slot's meter is zeroed and nothing else happens.
    /// </summary>
    private void MxMeterSuperGarfield(int val, int missionNumber, int loadMission)
    {
        if (this.StartLevel == 1)
        {
            val = 0;
        }
        if (loadMission == 0 && val == 0)
        {
            xGameVar.StartMeterSuperGarfield[missionNumber] = 0f;
        }
        if (val > 0)
        {
            // Progress is truncated before subtracting, so 99.9 metres against a target of 100
            // still shows 1 remaining.
            xGameVar.Remains[missionNumber] = val - (int)xGameVar.StartMeterSuperGarfield[missionNumber];
            if (xGameVar.StartMeterSuperGarfield[missionNumber] >= val)
            {
                xGameVar.Mission_Ok[missionNumber] = 1;
                LitJson.JsonData jsonData = VSLocalization.instance.ATXTL2("MISSIONS", "ARRAYMISSIONS");
                if (missionNumber == 0)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 1";
                }
                else if (missionNumber == 1)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 2";
                }
                else if (missionNumber == 2)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 3";
                }
                // Same nine-per-group decoding as in MxMeterSkate; the JSON lookup throws if the
                // decoded group or entry is missing from the localized table.
                int indexArrayMissions = xGameVar.Mission[missionNumber] / 9;
                int indexMissions = xGameVar.Mission[missionNumber] % 9;
                VSAudio.instance.NorriliaPlaySound(18, 160f, 240f, xGameVar.Son / 2);
                this.norriliaAchievementAdd(334, this.missionName, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], VSLocalization.instance.TXTL("MISSIONS", "COMPLETED"), 363);
                this.MissionComplet();
            }
        }
    }

    /// <summary>
    /// Same flow as MxMeterSkate, but it measures progress with StartMeterPooky, which
    /// SpeedMovement only advances while GarfieldBonusActive is 4.
    /// </summary>
    private void MxMeterPooky(int val, int missionNumber, int loadMission)
    {
        if (this.StartLevel == 1)
        {
            val = 0;
        }
        if (loadMission == 0 && val == 0)
        {
            xGameVar.StartMeterPooky[missionNumber] = 0f;
        }
        if (val > 0)
        {
            xGameVar.Remains[missionNumber] = val - (int)xGameVar.StartMeterPooky[missionNumber];
            // The comparison uses the untruncated float meter, so completion can happen on the
            // same call in which Remains would read 0.
            if (xGameVar.StartMeterPooky[missionNumber] >= val)
            {
                xGameVar.Mission_Ok[missionNumber] = 1;
                LitJson.JsonData jsonData = VSLocalization.instance.ATXTL2("MISSIONS", "ARRAYMISSIONS");
                if (missionNumber == 0)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 1";
                }
                else if (missionNumber == 1)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 2";
                }
                else if (missionNumber == 2)
                {
                    this.missionName = VSLocalization.instance.TXTL("MISSIONS", "MISSIONS") + " 3";
                }
                int indexArrayMissions = xGameVar.Mission[missionNumber] / 9;
                int indexMissions = xGameVar.Mission[missionNumber] % 9;
                VSAudio.instance.NorriliaPlaySound(18, 160f, 240f, xGameVar.Son / 2);
                this.norriliaAchievementAdd(334, this.missionName, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], VSLocalization.instance.TXTL("MISSIONS", "COMPLETED"), 363);
                this.MissionComplet();
            }
        }
    }

    /// <summary>
    /// Converts the current speed into distance for the mission meters: each call adds BSpeed / 20
    /// to every slot, so a BSpeed of 10 adds 0.5 per call. All three slots advance together, so any
    /// slot's distance mission sees the same run distance.
    /// </summary>
    private void SpeedMovement()
    {
        xGameVar.startMeter[0] += xGameVar.BSpeed / 20f;
        xGameVar.startMeter[1] += xGameVar.BSpeed / 20f;
        xGameVar.startMeter[2] += xGameVar.BSpeed / 20f;
        // The bonus-specific meters and their Flurry totals only grow while the matching
        // GarfieldBonusActive value (2, 3 or 4) is set, so distance covered outside that state
        // never counts toward those missions.
        if (xGameVar.GarfieldBonusActive == 2)
        {
            this.FlurrySkate += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSkate[0] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSkate[1] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSkate[2] += xGameVar.BSpeed / 20f;
        }
        if (xGameVar.GarfieldBonusActive == 3)
        {
            this.FlurrySuperGarfield += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSuperGarfield[0] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSuperGarfield[1] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterSuperGarfield[2] += xGameVar.BSpeed / 20f;
        }
        if (xGameVar.GarfieldBonusActive == 4)
        {
            this.FlurryPooky += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterPooky[0] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterPooky[1] += xGameVar.BSpeed / 20f;
            xGameVar.StartMeterPooky[2] += xGameVar.BSpeed / 20f;
        }
    }

    /// <summary>
    /// Clears the play field in one step: it stops the shake and speed build-up, plays one of
    /// several random sounds, retires missiles and converts every live obstacle in both 64-slot
    /// layers.
    /// </summary>
    private void DestroyAll()
    {
        VSAnimation.instance.animControlTAB[430] = 0;
        VSAnimation.instance.animControlTAB[431] = 0;
        this.BSpeedCount = 0f;
        this.Tremblement = 0;
        VSAudio.instance.NorriliaPlaySound(19 + this.VSRAND2(0, 3), 160f, 240f, xGameVar.Son / 5);
        this.MissileNoMap = 0;
        // Missiles in state 2 are switched to animation 366 and have their animation counter
        // restarted; missiles in state 1 are simply deactivated. Other states are left alone.
        for (int i = 0; i < 10; i++)
        {
            if (xGameVar.MissileActive[i] == 2)
            {
                xGameVar.MissileANM[i] = 366f;
                VSAnimation.instance.animControlTAB[405 + i] = 0;
            }
            if (xGameVar.MissileActive[i] == 1)
            {
                xGameVar.MissileActive[i] = 0;
            }
        }
        for (int j = 0; j < 64; j++)
        {
            // The check against 366 makes each slot convert only once, because the block itself
            // sets CANM to 366. Only map types above 1 are affected and are forced to type 2. The
            // +32/-32 shift moves the slot's drawing position for the new animation.
            if (xGameVar.CANM[j] != 366 && xGameVar.CMapType[j] > 1)
            {
                xGameVar.CMapType[j] = 2;
                xGameVar.CANM[j] = 366;
                xGameVar.CX[j] += 32f;
                xGameVar.CY[j] -= 32f;
                VSAnimation.instance.animControlTAB[152 + j] = 0;
            }
            // The second layer gets the same treatment, using its own animation counter range that
            // starts at 252.
            if (xGameVar.CANM2[j] != 366 && xGameVar.CMapType2[j] > 1)
            {
                xGameVar.CMapType2[j] = 2;
                xGameVar.CX2[j] += 32f;
                xGameVar.CY2[j] -= 32f;
                xGameVar.CANM2[j] = 366;
                VSAnimation.instance.animControlTAB[252 + j] = 0;
            }
        }
    }

    /// <summary>
    /// Picks the three missions for the current round from RandomMission and zeroes every per-slot
    /// progress counter. Even CurrentMission values roll a new base index into MissionRandy; the
    /// following odd value reuses that base with offsets 3 to 5. For example, if VSRAND2 returns 2
    /// at round 0, the base is 12, round 0 reads entries 12 to 14 and round 1 reads 15 to 17.
    /// </summary>
    public void initMissions()
    {
        // Completion flags are cleared first, so ShowMissionsDone shows no ticks for the new round
        // until a slot completes again.
        xGameVar.Mission_Ok[0] = 0;
        xGameVar.Mission_Ok[1] = 0;
        xGameVar.Mission_Ok[2] = 0;
        if (xGameVar.CurrentMission == 0)
        {
            // Only round 0 multiplies the roll by 6; later even rounds use the raw roll as the
            // base.
            xGameVar.MissionRandy = this.VSRAND2(0, 9) * 6;
            xGameVar.Mission[0] = this.RandomMission[xGameVar.MissionRandy];
            xGameVar.Mission[1] = this.RandomMission[xGameVar.MissionRandy + 1];
            xGameVar.Mission[2] = this.RandomMission[xGameVar.MissionRandy + 2];
        }
        if (xGameVar.CurrentMission == 1)
        {
            xGameVar.Mission[0] = this.RandomMission[xGameVar.MissionRandy + 3];
            xGameVar.Mission[1] = this.RandomMission[xGameVar.MissionRandy + 4];
            xGameVar.Mission[2] = this.RandomMission[xGameVar.MissionRandy + 5];
        }
        if (xGameVar.CurrentMission == 2)
        {
            xGameVar.MissionRandy = this.VSRAND2(0, 9);
            // From here each pair of rounds adds 9, 18, 27 or 36, which moves the result into the
            // next group of nine when it is decoded with / 9 and % 9. A CurrentMission above 9
            // matches no branch and leaves the previous Mission values in place.
            xGameVar.Mission[0] = 9 + this.RandomMission[xGameVar.MissionRandy];
            xGameVar.Mission[1] = 9 + this.RandomMission[xGameVar.MissionRandy + 1];
            xGameVar.Mission[2] = 9 + this.RandomMission[xGameVar.MissionRandy + 2];
        }
        if (xGameVar.CurrentMission == 3)
        {
            xGameVar.Mission[0] = 9 + this.RandomMission[xGameVar.MissionRandy + 3];
            xGameVar.Mission[1] = 9 + this.RandomMission[xGameVar.MissionRandy + 4];
            xGameVar.Mission[2] = 9 + this.RandomMission[xGameVar.MissionRandy + 5];
        }
        if (xGameVar.CurrentMission == 4)
        {
            xGameVar.MissionRandy = this.VSRAND2(0, 9);
            xGameVar.Mission[0] = 18 + this.RandomMission[xGameVar.MissionRandy];
            xGameVar.Mission[1] = 18 + this.RandomMission[xGameVar.MissionRandy + 1];
            xGameVar.Mission[2] = 18 + this.RandomMission[xGameVar.MissionRandy + 2];
        }
        if (xGameVar.CurrentMission == 5)
        {
            xGameVar.Mission[0] = 18 + this.RandomMission[xGameVar.MissionRandy + 3];
            xGameVar.Mission[1] = 18 + this.RandomMission[xGameVar.MissionRandy + 4];
            xGameVar.Mission[2] = 18 + this.RandomMission[xGameVar.MissionRandy + 5];
        }
        if (xGameVar.CurrentMission == 6)
        {
            xGameVar.MissionRandy = this.VSRAND2(0, 9);
            xGameVar.Mission[0] = 27 + this.RandomMission[xGameVar.MissionRandy];
            xGameVar.Mission[1] = 27 + this.RandomMission[xGameVar.MissionRandy + 1];
            xGameVar.Mission[2] = 27 + this.RandomMission[xGameVar.MissionRandy + 2];
        }
        if (xGameVar.CurrentMission == 7)
        {
            xGameVar.Mission[0] = 27 + this.RandomMission[xGameVar.MissionRandy + 3];
            xGameVar.Mission[1] = 27 + this.RandomMission[xGameVar.MissionRandy + 4];
            xGameVar.Mission[2] = 27 + this.RandomMission[xGameVar.MissionRandy + 5];
        }
        if (xGameVar.CurrentMission == 8)
        {
            xGameVar.MissionRandy = this.VSRAND2(0, 9);
            xGameVar.Mission[0] = 36 + this.RandomMission[xGameVar.MissionRandy];
            xGameVar.Mission[1] = 36 + this.RandomMission[xGameVar.MissionRandy + 1];
            xGameVar.Mission[2] = 36 + this.RandomMission[xGameVar.MissionRandy + 2];
        }
        if (xGameVar.CurrentMission == 9)
        {
            xGameVar.Mission[0] = 36 + this.RandomMission[xGameVar.MissionRandy + 3];
            xGameVar.Mission[1] = 36 + this.RandomMission[xGameVar.MissionRandy + 4];
            xGameVar.Mission[2] = 36 + this.RandomMission[xGameVar.MissionRandy + 5];
        }
        // Every tracked counter for the three slots is reset, so no progress carries over from the
        // previous round. Remains is not reset here; it only changes when a meter check runs with
        // a positive target.
        for (int i = 0; i <= 2; i++)
        {
            xGameVar.startMeter[i] = 0f;
            xGameVar.startMeterGround[i] = 0f;
            xGameVar.startMeterUp[i] = 0f;
            xGameVar.startCoins[i] = 0f;
            xGameVar.StartBonus[i] = 0f;
            xGameVar.StartLasagna[i] = 0f;
            xGameVar.StartMeterSkate[i] = 0f;
            xGameVar.StartMeterPooky[i] = 0f;
            xGameVar.StartMeterSuperGarfield[i] = 0f;
            xGameVar.StartFishingMeter[i] = 0f;
            xGameVar.StartSuperGarfield[i] = 0f;
            xGameVar.StartPooky[i] = 0f;
            xGameVar.StartSuperSkate[i] = 0f;
            xGameVar.StartOdie[i] = 0f;
            xGameVar.StartPlay[i] = 0f;
            xGameVar.startGLBuy[i] = 0f;
            xGameVar.startEndFinishing[i] = 0f;
            xGameVar.TypeHUD[i] = 0f;
        }
    }

    /// <summary>
    /// Builds the distance HUD text as a zero-padded whole number, then records a new best distance
    /// and draws the counter frame. For example, 57.8 m becomes "0057".
    /// </summary>
    private void HUD_BEFORE_GARFIELD()
    {
        if (xGameVar.LevelCurrentMeter > 1000f)
        {
            this.meter = string.Empty + (int)xGameVar.LevelCurrentMeter;
        }
        else if (xGameVar.LevelCurrentMeter > 100f)
        {
            this.meter = "0" + (int)xGameVar.LevelCurrentMeter;
        }
        else if (xGameVar.LevelCurrentMeter > 10f)
        {
            this.meter = "00" + (int)xGameVar.LevelCurrentMeter;
        }
        else if (xGameVar.LevelCurrentMeter > 1f)
        {
            this.meter = "000" + (int)xGameVar.LevelCurrentMeter;
        }
        else
        {
            this.meter = "0000";
        }
        // The best distance is stored truncated. Because the test is >=, a tie writes the same
        // value back harmlessly.
        if (xGameVar.LevelCurrentMeter >= xGameVar.Stats_BestDistance)
        {
            xGameVar.Stats_BestDistance = (int)xGameVar.LevelCurrentMeter;
        }
        VSAnimation.instance.NorriliaAnimation(327, -20f, -19f, 0f, false, false, 255, 0, 52, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
    }

    /// <summary>
    /// Formats the coin count to four digits and the lasagna count to three (for example, 57 coins
    /// gives "0057" and 7 lasagnas give "007"), then draws the HUD sprites. The lasagna icon's x
    /// position follows the lasagnaApparition curve, indexed by a counter that advances once per
    /// call.
    /// </summary>
    private void HUD()
    {
        if (xGameVar.LevelCurrentCoin >= 1000)
        {
            this.pieces = string.Empty + xGameVar.LevelCurrentCoin;
        }
        else if (xGameVar.LevelCurrentCoin >= 100)
        {
            this.pieces = "0" + xGameVar.LevelCurrentCoin;
        }
        else if (xGameVar.LevelCurrentCoin >= 10)
        {
            this.pieces = "00" + xGameVar.LevelCurrentCoin;
        }
        else if (xGameVar.LevelCurrentCoin >= 1)
        {
            this.pieces = "000" + xGameVar.LevelCurrentCoin;
        }
        else
        {
            this.pieces = "0000";
        }
        if (xGameVar.LasagneCount >= 100)
        {
            this.lasagnes = string.Empty + xGameVar.LasagneCount;
        }
        else if (xGameVar.LasagneCount >= 10)
        {
            this.lasagnes = "0" + xGameVar.LasagneCount;
        }
        else if (xGameVar.LasagneCount > 0)
        {
            this.lasagnes = "00" + xGameVar.LasagneCount;
        }
        else
        {
            this.lasagnes = "000";
        }
        VSAnimation.instance.NorriliaAnimation(12, 32f, 12f + xGameVar.GarfieldPosY, 0f, false, false, 255, 0, 430, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(365, 0f, -10f, 0f, false, false, 255, 0, 50, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(30, 390f, -1f, 0f, false, false, 255, 0, 51, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(331, this.lasagnaApparition[xGameVar.lasagneStart] + 50, 46f, 0f, false, false, 255, 0, 53, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        // The cap runs before the increment, so lasagneStart stops growing at 441 and the icon
        // settles at that curve position.
        if (xGameVar.lasagneStart > 440)
        {
            xGameVar.lasagneStart = 440;
        }
        xGameVar.lasagneStart++;
    }

    /// <summary>
    /// Draws the three mission titles from the localized table, plus yellow progress subtitles when
    /// the compact layout is active. ShowMissionsText 0 gives the larger, title-only layout; 1 or
    /// more moves the titles and adds subtitle rows.
    /// </summary>
    public void ShowMissions()
    {
        float titleX1 = 0f;
        float titleX2 = 0f;
        float titleX3 = 0f;
        float titleY1 = 0f;
        float titleY2 = 0f;
        float titleY3 = 0f;
        float subtitleX1 = 0f;
        float subtitleX2 = 0f;
        float subtitleX3 = 0f;
        float subtitleY1 = 0f;
        float subtitleY2 = 0f;
        float subtitleY3 = 0f;
        int size = 0;
        if (this.ShowMissionsText == 0)
        {
            titleX3 = titleX2 = titleX1 = 130f;
            titleY1 = 80f;
            titleY2 = 140f;
            titleY3 = 202f;
            size = 12;
        }
        if (this.ShowMissionsText >= 1)
        {
            titleX3 = titleX2 = titleX1 = 238f;
            titleY1 = 41f;
            titleY2 = 95f;
            titleY3 = 150f;
            subtitleX3 = subtitleX2 = subtitleX1 = 238f;
            subtitleY1 = 65f;
            subtitleY2 = 121f;
            subtitleY3 = 176f;
            size = 10;
        }
        // The layout for this call has already been chosen above, so switching to 2 here only
        // takes effect on the next call.
        if (this.MainScreenShow == 30)
        {
            this.ShowMissionsText = 2;
        }
        LitJson.JsonData jsonData = VSLocalization.instance.ATXTL2("MISSIONS", "ARRAYMISSIONS");
        int indexArrayMissions = xGameVar.Mission[0] / 9;
        int indexMissions = xGameVar.Mission[0] % 9;
        VSGui.instance.VSLabel(titleX1, titleY1, size, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], TextAnchor.MiddleLeft, new Color(1f, 1f, 1f));
        // The subtitle is hidden once Remains drops to 0 or below. "%d" in the localized text is
        // replaced by the remaining amount, so with Remains 180 it shows 180.
        if (this.ShowMissionsText > 0 && xGameVar.Remains[0] > 0)
        {
            string subtitle = ((string)jsonData[indexArrayMissions][indexMissions]["SUBTITLE"]).Replace("%d", Convert.ToString(xGameVar.Remains[0]));
            VSGui.instance.VSLabel(subtitleX1, subtitleY1, size, subtitle, TextAnchor.MiddleLeft, new Color(1f, 1f, 0f));
        }
        indexArrayMissions = xGameVar.Mission[1] / 9;
        indexMissions = xGameVar.Mission[1] % 9;
        VSGui.instance.VSLabel(titleX2, titleY2, size, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], TextAnchor.MiddleLeft, new Color(1f, 1f, 1f));
        if (this.ShowMissionsText > 0 && xGameVar.Remains[1] > 0)
        {
            string subtitle = ((string)jsonData[indexArrayMissions][indexMissions]["SUBTITLE"]).Replace("%d", Convert.ToString(xGameVar.Remains[1]));
            VSGui.instance.VSLabel(subtitleX2, subtitleY2, size, subtitle, TextAnchor.MiddleLeft, new Color(1f, 1f, 0f));
        }
        indexArrayMissions = xGameVar.Mission[2] / 9;
        indexMissions = xGameVar.Mission[2] % 9;
        VSGui.instance.VSLabel(titleX3, titleY3, size, (string)jsonData[indexArrayMissions][indexMissions]["TITLE"], TextAnchor.MiddleLeft, new Color(1f, 1f, 1f));
        if (this.ShowMissionsText > 0 && xGameVar.Remains[2] > 0)
        {
            string subtitle = ((string)jsonData[indexArrayMissions][indexMissions]["SUBTITLE"]).Replace("%d", Convert.ToString(xGameVar.Remains[2]));
            VSGui.instance.VSLabel(subtitleX3, subtitleY3, size, subtitle, TextAnchor.MiddleLeft, new Color(1f, 1f, 0f));
        }
    }

    /// <summary>
    /// Drives the banner queue: while achievementPool has entries, the first one is copied into the
    /// fields that draw the banner, and its yellow colour fades according to the MSG_TRSP table,
    /// indexed by the shared animation timer in slot 515. When that timer passes 18000, both timers
    /// are reset and the entry is dropped, so the next queued banner starts from zero.
    /// </summary>
    public void norriliaAchievementsUpdate()
    {
        if (this.achievementPool.Count > 0)
        {
            this.achievementDone = true;
            Dictionary<string, object> dictionary = (Dictionary<string, object>)this.achievementPool[0];
            this.animColor = (int)dictionary["animColor"];
            this.title = (string)dictionary["title"];
            this.subtitle1 = (string)dictionary["subtitle1"];
            this.subtitle2 = (string)dictionary["subtitle2"];
            this.thumbnailAnim = (int)dictionary["thumbnailAnim"];
            int transparency = this.MSG_TRSP[VSAnimation.instance.animControlTAB[515] / 60];
            this.color = Color.yellow;
            // 0.00392 is about 1/255, which maps a 0 to 255 transparency value onto Unity's 0 to 1
            // alpha range.
            this.color.a = transparency * 0.00392f;
            if (VSAnimation.instance.animControlTAB[515] > 18000)
            {
                VSAnimation.instance.animControlTAB[515] = 0;
                VSAnimation.instance.animControlTAB[516] = 0;
                this.achievementPool.RemoveAt(0);
                this.achievementDone = false;
            }
        }
    }

    /// <summary>
    /// Draws a marker over each completed mission slot, positioned to match the layout chosen by
    /// ShowMissionsText. The vertical offset comes from the Apparition curve at the given step, so
    /// callers can slide the markers in by advancing apparition. A ShowMissionsText value outside 0
    /// to 2 leaves every position at 0 with animation 140.
    /// </summary>
    public void ShowMissionsDone(int apparition)
    {
        int animationNumber = 140;
        float x1 = 0f;
        float x2 = 0f;
        float x3 = 0f;
        float y1 = 0f;
        float y2 = 0f;
        float y3 = 0f;
        if (this.ShowMissionsText == 0)
        {
            x3 = x2 = x1 = 50f;
            y1 = 50f;
            y2 = 110f;
            y3 = 172f;
            animationNumber = 139;
        }
        if (this.ShowMissionsText == 1)
        {
            x3 = x2 = x1 = 185f;
            y1 = -5f;
            y2 = 55f;
            y3 = 105f;
            animationNumber = 140;
        }
        if (this.ShowMissionsText == 2)
        {
            x3 = x2 = x1 = 148f;
            y1 = -5f;
            y2 = 60f;
            y3 = 120f;
            animationNumber = 140;
        }
        if (xGameVar.Mission_Ok[0] > 0)
        {
            VSAnimation.instance.NorriliaAnimation(animationNumber, x1, y1 + VSAnimation.instance.Apparition[apparition], 0f, false, false, 255, 0, 506, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        }
        if (xGameVar.Mission_Ok[1] > 0)
        {
            VSAnimation.instance.NorriliaAnimation(animationNumber, x2, y2 + VSAnimation.instance.Apparition[apparition], 0f, false, false, 255, 0, 507, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        }
        if (xGameVar.Mission_Ok[2] > 0)
        {
            VSAnimation.instance.NorriliaAnimation(animationNumber, x3, y3 + VSAnimation.instance.Apparition[apparition], 0f, false, false, 255, 0, 508, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        }
    }

    /// <summary>
    /// Runs once per frame on the end-of-run screen. The first call does the one-time setup; later
    /// calls redraw the screen, count distance, coins and the optional doubled coins up in
    /// sequence, and handle the keys. firstshow has to be reset before the next run for the setup
    /// to repeat.
    /// </summary>
    private void EndScreen()
    {
        xGameVar.firstshow++;
        if (xGameVar.firstshow == 1)
        {
            // The StartPlay and startEndFinishing counters are bumped once per run end, so
            // missions that count plays or finishes see exactly one more. The level's coins are
            // added to TotalCoins here, once per run.
            xGameVar.StartPlay[0]++;
            xGameVar.StartPlay[1]++;
            xGameVar.StartPlay[2]++;
            xGameVar.startEndFinishing[0] = 1f;
            xGameVar.startEndFinishing[1] = 1f;
            xGameVar.startEndFinishing[2] = 1f;
            VSAudio.instance.NorriliaLoadMusic("endgame");
            VSAudio.instance.NorriliaVolumeMusic(xGameVar.Music);
            VSAudio.instance.NorriliaPlayMusic(false);
            this.ApparitionC = 49;
            VSAnimation.instance.animControlTAB[60] = 0;
            VSAnimation.instance.animControlTAB[61] = 0;
            VSAnimation.instance.animControlTAB[62] = 0;
            VSAnimation.instance.animControlTAB[71] = 0;
            VSAnimation.instance.animControlTAB[72] = 0;
            VSAnimation.instance.animControlTAB[73] = 0;
            VSAnimation.instance.animControlTAB[74] = 0;
            VSAnimation.instance.animControlTAB[75] = 0;
            VSAnimation.instance.animControlTAB[76] = 0;
            VSAnimation.instance.animControlTAB[80] = 0;
            VSAnimation.instance.animControlTAB[81] = 0;
            // Slots 82 and 83 start at a high value, and the count-up completion later resets them
            // to 0, which restarts those two animations as each total lands.
            VSAnimation.instance.animControlTAB[82] = 3300;
            VSAnimation.instance.animControlTAB[83] = 3300;
            this.incCompter[1] = 0.0;
            this.incCompter[2] = 0.0;
            this.incCompter[3] = 0.0;
            xGameVar.TotalCoins += xGameVar.LevelCurrentCoin;
            this.meterCounted = 0;
            this.coinsCounted = 0;
            this.coinsDoubled = 0;
            this.alertviewFlag = true;
        }
        // For the first 39 frames ApparitionC stays at 49. From frame 40 it steps down by one per
        // frame and is clamped at 9, so the slide-in finishes 40 frames later. gameState switches
        // to END_SCREEN exactly on frame 40.
        this.endScreenFrames++;
        if (this.endScreenFrames == 40)
        {
            this.gameState = GameState.END_SCREEN;
        }
        if (this.endScreenFrames >= 40)
        {
            this.ApparitionC--;
        }
        if (this.ApparitionC < 9)
        {
            this.ApparitionC = 9;
        }
        VSAnimation.instance.NorriliaAnimation(66, 0f, 0f, 21.1f, false, false, 255, 0, 71, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(6, -386f, -404f, 21.2f, false, false, 16, 0, 76, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(79, 0f, 0f, 21.3f, false, false, 255, 0, 80, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(65, 0f, 0f, 21.4f, false, false, 255, 0, 73, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(28, -23f, 159f, 21.5f, false, false, 255, 0, 72, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(30, 166f, 159f, 21.6f, false, false, 255, 0, 75, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(80, 241f, 219f, 21.7f, false, false, 255, 0, 81, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(330, -3f, 296f, 21.8f, false, false, 255, 0, 95, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(12, 192f, 206f, 21.9f, false, false, 255, 0, 60, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(72, 427f, 5f, 22f, false, false, 255, 0, 61, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(47, 27f, 168f, 22.1f, false, false, 255, 0, 150, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(31, 120f, 286f, 22.2f, false, false, 255, 0, 74, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(74, 462f, 38f, 22.3f, false, false, 255, 0, 62, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(73, 313f, 200f, 22.4f, false, false, 255, 0, 99, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        if (xGameVar.Per2X == 1)
        {
            VSAnimation.instance.NorriliaAnimation(40, 21f, 110f, 22.5f, false, false, 255, 0, 101, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        }
        if (xGameVar.LevelCurrentMeter >= xGameVar.Stats_BestDistance)
        {
            xGameVar.Stats_BestDistance = (int)xGameVar.LevelCurrentMeter;
        }
        // The nesting enforces the order: coins only start counting after the distance is
        // finished, and doubling only starts after the coins are finished. Each finished stage
        // then increments its flag on every later frame, so "== 1" below is true on exactly one
        // frame.
        if (this.compterStep(1, (int)xGameVar.LevelCurrentMeter, 80))
        {
            this.meterCounted++;
            if (this.compterStep(2, xGameVar.LevelCurrentCoin, 60))
            {
                this.coinsCounted++;
                if (this.compterStep(3, xGameVar.LevelCurrentCoin, 30))
                {
                    this.coinsDoubled++;
                }
            }
        }
        VSAnimation.instance.NorriliaAnimation(8, 69f, 27f, 22.6f, false, false, 255, 0, 82, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        VSAnimation.instance.NorriliaAnimation(8, 69f, 129f, 22.7f, false, false, 255, 0, 83, AssetsPipeline.instance.animInfo, AssetsPipeline.instance.sprites);
        if (this.meterCounted == 1)
        {
            VSAudio.instance.NorriliaPlaySound(13, 160f, 240f, xGameVar.Son);
            VSAnimation.instance.animControlTAB[82] = 0;
            this.meterCounted = 2;
        }
        if (this.coinsCounted == 1)
        {
            VSAudio.instance.NorriliaPlaySound(14, 160f, 240f, xGameVar.Son);
            VSAnimation.instance.animControlTAB[83] = 0;
            this.coinsCounted = 2;
        }
        // The doubling bonus adds the level's coins to TotalCoins a second time before doubling
        // the displayed amount. A run with 40 coins therefore adds 80 in total and shows 80.
        if (xGameVar.Per2X == 1 && this.coinsDoubled == 1)
        {
            xGameVar.TotalCoins += xGameVar.LevelCurrentCoin;
            xGameVar.LevelCurrentCoin *= 2;
            VSAudio.instance.NorriliaPlaySound(14, 160f, 240f, xGameVar.Son);
            VSAnimation.instance.animControlTAB[83] = 0;
            this.coinsDoubled = 2;
        }
        this.alertviewFlag = true;
        // Return and Escape change MainScreenShow and restart scene_count when first pressed.
        // Holding Escape also logs and sends button 0 to the GUI on every frame it stays down.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            this.KeyEnter = false;
            this.MainScreenShow = 12;
            this.scene_count = 0;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.KeyEsc = false;
            this.MainScreenShow = 0;
            this.scene_count = 0;
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Debug.Log("ESCAPE");
            VSGui.ButtonPressed(0);
        }
    }

    /// <summary>
    /// Advances counter by target / steps per call and reports true once it reaches target,
    /// clamping it there so the displayed value never overshoots. For example, with target 400 and
    /// steps 80 it adds 5 per call and returns true on the 80th call. A target of 0 returns true on
    /// the first call.
    /// </summary>
    private bool compterStep(int counter, int target, int steps)
    {
        this.incCompter[counter] += (double)target / steps;
        if (this.incCompter[counter] >= target)
        {
            this.incCompter[counter] = target;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handles a crash. With no bonus active, it starts the death animation (GameAnimation 2),
    /// records ss_cmap as the cause and clears the field. With a bonus active, the crash only ends
    /// the bonus: it clears the field, sets GameAnimation to 1, restarts the music for bonus values
    /// 1 to 3 and clears GarfieldBonusActive.
    /// </summary>
    private void GarfieldGameOver()
    {
        if (xGameVar.GarfieldBonusActive == 0)
        {
            xGameVar.GameAnimation = 2;
            xGameVar.GarfieldDieAnimation = this.ss_cmap;
            this.DestroyAll();
        }
        else
        {
            xGameVar.GameAnimation = 1;
            this.DestroyAll();
            if (xGameVar.GarfieldBonusActive == 1)
            {
                this.PlayMusic();
            }
            if (xGameVar.GarfieldBonusActive == 2)
            {
                this.PlayMusic();
            }
            if (xGameVar.GarfieldBonusActive == 3)
            {
                this.PlayMusic();
            }
            xGameVar.GarfieldBonusActive = 0;
        }
    }

    /// <summary>
    /// Queues a banner as a dictionary whose keys must match the ones read in
    /// norriliaAchievementsUpdate; a null string argument throws at ToUpper. Adding a banner
    /// restarts the shared display timers, so a banner that is already showing begins its fade
    /// again from the start.
    /// </summary>
    private void norriliaAchievementAdd(int animColor, string title, string subtitle1, string subtitle2, int thumbnailAnim)
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("animColor", animColor);
        dictionary.Add("title", title.ToUpper());
        dictionary.Add("subtitle1", subtitle1.ToUpper());
        dictionary.Add("subtitle2", subtitle2.ToUpper());
        dictionary.Add("thumbnailAnim", thumbnailAnim);
        VSAnimation.instance.animControlTAB[515] = 0;
        VSAnimation.instance.animControlTAB[516] = 0;
        this.achievementPool.Add(dictionary);
    }
}
