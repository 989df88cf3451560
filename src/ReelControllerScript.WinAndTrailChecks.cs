/*
 * Reel-side game rules for a three-reel machine, driven by the static
 * GameControllerScript.gameState string that this class and other code both read and write. The
 * reel buttons (NudgeReel2, NudgeReel3) act according to that state: spending a nudge, setting
 * holds, paying hidden cash or picking a skill-shot trail. The win checks first call
 * UpdateTempReelPositions, then compare the column-0 symbol at each reel's current position. A
 * match leads to the cash trail, a direct payout or the jackpot; after a spin, a non-match falls
 * through to CheckTrails, which sums column-1 values into addToTrail1 and lights fruit-bonus
 * slots. CheckIfTrailActive then picks the next state from trail1, the bonus flags and
 * stepperSteps, and most methods hand control on by writing a new state string.
 */
using UnityEngine;
using UnityEngine.UI;

// ReSharper disable once CheckNamespace
public partial class ReelControllerScript : MonoBehaviour {

	/// <summary>
	/// Handles a press on reel 2's button according to the current gameState. The checks are
	/// separate ifs read in order, so a later check sees any state written by an earlier branch.
	/// The states written here (Nudging2, AddToBank, Trail2) match none of the later checks, so one
	/// press takes one action.
	/// </summary>
	public void NudgeReel2() {
		if (GameControllerScript.gameState == "Nudges") {
			// Resets reel 2's spin progress and sets spinSpeed to 10, then switches to Nudging2
			// and spends one nudge from the shared count.
			spinSpeed = 10;
			currentSpin2 = 0;
			GameControllerScript.gameState = "Nudging2";
			GameControllerScript.nudges--;
		}

		if (GameControllerScript.gameState == "IdleHold")
		{
			// The guard means only the first press in IdleHold sets the hold and plays the sound
			// and trail flash; a second press does nothing, and a hold is never released from
			// here.
			if (!hold2) {
				hold2 = true;
				SoundEffectsHelper.Instance.HoldSound();
				FlashTrailForNumbersHeld ();
			}
		}

		// In Bonus and BonusStopPause the hold is set unconditionally, with no sound or trail
		// flash.
		if (GameControllerScript.gameState == "Bonus") {
			hold2 = true;
		}

		if (GameControllerScript.gameState == "BonusStopPause") {
			hold2 = true;
		}

		// Copies hiddenCash2 into addToBank and leaves the payout to the AddToBank state.
		if (GameControllerScript.gameState == "HiddenCash") {
			addToBank = hiddenCash2;
			SoundEffectsHelper.Instance.WinCashSound();
			GameControllerScript.gameState = "AddToBank";
		}

		if (GameControllerScript.gameState == "SuperHold") {
			superHoldHold2 = true;
		}

		// Skill-shot pick: trails 1 and 3 are zeroed so only trail 2 keeps its value, then the
		// feature trail starts at position 2 with steps set to 1.
		if (GameControllerScript.gameState == "SkillShotChoose")
		{
			GameControllerScript.trail1 = 0;
			GameControllerScript.trail3 = 0;
						
			GameControllerScript.gameState = "Trail2";
			GameControllerScript.featureTrailStarted = true;
			GameControllerScript.trailPosition = 2;
			GameControllerScript.steps = 1;

		}
	}

	/// <summary>
	/// Same state dispatch as NudgeReel2, using reel 3's fields; on SkillShotChoose it keeps trail
	/// 3 and zeroes trails 1 and 2.
	/// </summary>
	public void NudgeReel3 () {
		if (GameControllerScript.gameState == "Nudges") {
			spinSpeed = 10;
			currentSpin3 = 0;
			GameControllerScript.gameState = "Nudging3";
			GameControllerScript.nudges--;
		}

		if (GameControllerScript.gameState == "IdleHold") {
			if (!hold3) {
				hold3 = true;
				SoundEffectsHelper.Instance.HoldSound();
				FlashTrailForNumbersHeld ();
			}
		}

		if (GameControllerScript.gameState == "Bonus") {
			hold3 = true;
		}

		if (GameControllerScript.gameState == "BonusStopPause") {
			hold3 = true;
		}

		// Copies hiddenCash1 into addToBank and leaves the payout to the AddToBank state.
		if (GameControllerScript.gameState == "HiddenCash") {
			addToBank = hiddenCash1;
			SoundEffectsHelper.Instance.WinCashSound();
			GameControllerScript.gameState = "AddToBank";
		}

		if (GameControllerScript.gameState == "SuperHold") {
			superHoldHold3 = true;
		}

		if (GameControllerScript.gameState == "SkillShotChoose")
		{
			GameControllerScript.trail1 = 0;
			GameControllerScript.trail2 = 0;
			GameControllerScript.gameState = "Trail3";
			GameControllerScript.featureTrailStarted = true;
			GameControllerScript.trailPosition = 3;
			GameControllerScript.steps = 1;
		}
	}

	/// <summary>
	/// Win check that leaves the game state alone when the line does not match; on a
	/// three-of-a-kind it either opens the cash-trail gamble or starts the jackpot.
	/// </summary>
	public void CheckWin() {
		// Refreshes tempReel1Pos to tempReel3Pos; every comparison below indexes the reel arrays
		// with them, so this call must come first.
		UpdateTempReelPositions();

		// A win needs the same column-0 symbol on all three reels' current rows; column 1 holds
		// the trail value used by CheckTrails.
		if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0] && reel1Array[tempReel1Pos,0] == reel3Array[tempReel3Pos, 0]) {
			// Any three-of-a-kind ends the nudge phase: stepper steps, the nudge timer, remaining
			// nudges and the exchange are all cleared, even for a symbol outside 1 to 10 where no
			// branch below runs.
			stepperSteps = 0;
			SoundEffectsHelper.Instance.StopNudgesMusic();
			trailController.nudgeTimerBool = false;
			GameControllerScript.nudges = 0;
			exchangeActive = false;

			// Symbols 1 to 8 each start the cash trail at the rung equal to the symbol; for
			// example, symbol 4 gives cashTrail 4, images 1 to 12 dark red and image 4 blue.
			if (reel1Array[tempReel1Pos, 0] == 1) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				// Resets the cash-trail timer and win flag before entering CashTrail.
				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 1;

				// Repaints all 13 trail images dark red, so cashTrailImage needs at least 13
				// entries. Image 0 then gets transparency 0, and only the starting rung is shown
				// blue.
				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			// Same as symbol 1 but starting at rung 2. Here gameState is written before the images
			// are repainted; nothing in between reads it, so the order has no effect.
			if (reel1Array[tempReel1Pos, 0] == 2) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 2;
				GameControllerScript.gameState = "CashTrail";

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 3) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 3;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 4) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 4;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 5) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 5;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 6) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 6;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;
				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 7) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 7;
				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 8) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 8;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			// Symbol 9 starts the trail at rung 10 rather than 9, so rung 9 is never a starting
			// rung in this method.
			if (reel1Array[tempReel1Pos, 0] == 9) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 10;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			// Symbol 10 flashes all three reels and calls StartJackpot instead of the cash trail;
			// no win sound, gamble music or LCD text is set here.
			if (reel1Array[tempReel1Pos, 0] == 10) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				StartJackpot ();
			}
		}
	}

	/// <summary>
	/// Post-spin form of CheckWin with the same win branches. It differs in three ways:
	/// stepperSteps is not reset, the LCD text is also written before the branches, and a
	/// non-matching line goes on to CheckTrails.
	/// </summary>
	public void CheckWinAfterSpin() {
		
		UpdateTempReelPositions();

		if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0] && reel1Array[tempReel1Pos,0] == reel3Array[tempReel3Pos, 0])
		{
			SoundEffectsHelper.Instance.StopNudgesMusic();
			trailController.nudgeTimerBool = false;
			GameControllerScript.nudges = 0;

			// Written for every three-of-a-kind before any branch runs, including symbol 10 and
			// symbols with no branch.
			lcdText.text = "COLLECT OR GAMBLE";
			exchangeActive = false;

			if (reel1Array[tempReel1Pos, 0] == 1) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 1;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;
										
				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 2) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 2;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 3) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 3;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 4) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 4;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 5) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 5;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 6) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 6;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;
				
				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;
				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 7) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 7;
				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 8) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				cashTrail = 8;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 9) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				SoundEffectsHelper.Instance.WinCashSound();

				cashTrailTimer = 0;
				cashTrailWinBool = false;
				// As in CheckWin, symbol 9 maps to rung 10.
				cashTrail = 10;

				for (int i = 0; i < 13; i++)
					cashTrailImage [i].color = redDark;

				cashTrailImage[0].SetTransparency(0);
				cashTrailImage [cashTrail].color = blueLight;

				GameControllerScript.gameState = "CashTrail";
				SoundEffectsHelper.Instance.PlayGambleMusic();
				lcdText.text = "COLLECT OR GAMBLE";
			}

			if (reel1Array[tempReel1Pos, 0] == 10) {
				flashReelTimerLength = 2;
				flashFruitReel1bool = true;
				flashFruitReel2bool = true;
				flashFruitReel3bool = true;
				StartJackpot ();
			}
		}
		else
		{
			// No win on this spin, so the reels' trail values are counted instead.
			CheckTrails();
		}
	}

	/// <summary>
	/// Win check after a feature. A match pays the fixed winValue for its symbol straight into
	/// addToBank through the AddToBank state, with no cash trail or gamble. Symbol 10 stops the
	/// feature music and starts the jackpot. Without a match the method changes nothing, not even
	/// the nudge state.
	/// </summary>
	public void CheckWinFromFeature() {
		UpdateTempReelPositions();

		if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0] && reel1Array[tempReel1Pos,0] == reel3Array[tempReel3Pos, 0])
		{
			// Unlike CheckWin, stepperSteps and exchangeActive are left as they are.
			SoundEffectsHelper.Instance.StopNudgesMusic();
			trailController.nudgeTimerBool = false;
			GameControllerScript.nudges = 0;

			// Symbol n from 1 to 9 pays winValue n; for example, three of symbol 3 set addToBank
			// to winValue3.
			if (reel1Array[tempReel1Pos, 0] == 1) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue1;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 2) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue2;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 3) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue3;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 4) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue4;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 5) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue5;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 6) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue6;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 7) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue7;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 8) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue8;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 9) {
				SoundEffectsHelper.Instance.WinCashSound();
				addToBank = winValue9;
				GameControllerScript.gameState = "AddToBank";
			}

			if (reel1Array[tempReel1Pos, 0] == 10) {
				SoundEffectsHelper.Instance.StopFeatureMusic();
				StartJackpot();
			}
		}
	}

	/// <summary>
	/// Adds the current rows' trail values from all three reels into addToTrail1 and moves to
	/// AddingToTrail. While the state is Trail2 it does nothing at all, including leaving gameState
	/// unchanged.
	/// </summary>
	public void CheckTrails() {
		if (GameControllerScript.gameState != "Trail2") {
			UpdateTempReelPositions();
			// Fruit lights are updated from the same refreshed positions before the trail sum is
			// taken.
			UpdateFruitBonusLights();

			// Only column-1 values below 8 count; for example, values 3, 9 and 2 on the three
			// reels add 5. Values of 8 or more add nothing here, and CheckForBonus treats 9 as a
			// bonus.
			if (reel1Array [tempReel1Pos, 1] < 8) {
				addToTrail1 += reel1Array [tempReel1Pos, 1];
			}

			if (reel2Array [tempReel2Pos, 1] < 8) {
				addToTrail1 += reel2Array [tempReel2Pos, 1];
			}

			if (reel3Array [tempReel3Pos, 1] < 8) {
				addToTrail1 += reel3Array [tempReel3Pos, 1];
			}

			// Only addToTrail1 accumulates here; trail1 itself is not changed by this method.
			GameControllerScript.gameState = "AddingToTrail";
		}
	}

	/// <summary>
	/// Single-reel form of CheckTrails for reel 1, with the same Trail2 guard and below-8 rule;
	/// fruit lights are still updated from all three reels.
	/// </summary>
	public void CheckTrail1() {

		if (GameControllerScript.gameState != "Trail2") {
			UpdateTempReelPositions();
			UpdateFruitBonusLights();

			if (reel1Array [tempReel1Pos, 1] < 8) {
				addToTrail1 += reel1Array [tempReel1Pos, 1];

			}

			GameControllerScript.gameState = "AddingToTrail";
		}
	}

	/// <summary>
	/// Reel 2 form; its value is still added to the shared addToTrail1 total.
	/// </summary>
	public void CheckTrail2() {

		if (GameControllerScript.gameState != "Trail2") {
			UpdateTempReelPositions();
			UpdateFruitBonusLights();

			if (reel2Array [tempReel2Pos, 1] < 8) {
				addToTrail1+=reel2Array [tempReel2Pos, 1];

			}

			GameControllerScript.gameState = "AddingToTrail";
		}
	}

	/// <summary>
	/// Reel 3 form, also adding to addToTrail1.
	/// </summary>
	public void CheckTrail3() {

		if (GameControllerScript.gameState != "Trail2") {
			UpdateTempReelPositions();
			UpdateFruitBonusLights();

			if (reel3Array [tempReel3Pos, 1] < 8) {
				addToTrail1+= reel3Array [tempReel3Pos, 1];

			}

			GameControllerScript.gameState = "AddingToTrail";
		}
	}

	/// <summary>
	/// Sets bonus1 when lights 0, 2, 4, 6 and 8 (symbols 1, 3, 5, 7 and 9) are all on, and bonus2
	/// when lights 1, 3, 5, 7 and 9 (symbols 2, 4, 6, 8 and 10) are all on. It only ever sets these
	/// flags to true; it never clears them.
	/// </summary>
	private void CheckForFruitBonus() {
		if (bonusFruits [0] == 1 && bonusFruits [2] == 1 && bonusFruits [4] == 1 && bonusFruits [6] == 1 && bonusFruits [8] == 1) {
			bonus1 = true;
		}

		if (bonusFruits [1] == 1 && bonusFruits [3] == 1 && bonusFruits [5] == 1 && bonusFruits [7] == 1 && bonusFruits [9] == 1) {
			bonus2 = true;
		}
	}

	/// <summary>
	/// For each symbol s from 1 to 10 showing on any reel's current row, turns on light s-1 (flag
	/// 1, transparency 1). Lights are only switched on here and stay on across spins; for example,
	/// reels showing 3, 7 and 3 light indices 2 and 6. bonusFruits and bonusFruitImage need at
	/// least 10 entries.
	/// </summary>
	private void UpdateFruitBonusLights() {
		if (reel1Array [tempReel1Pos, 0] == 1 || reel2Array [tempReel2Pos, 0] == 1 || reel3Array [tempReel3Pos, 0] == 1) {
			bonusFruits [0] = 1;
			bonusFruitImage[0].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 2 || reel2Array [tempReel2Pos, 0] == 2 || reel3Array [tempReel3Pos, 0] == 2) {
			bonusFruits [1] = 1;
			bonusFruitImage[1].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 3 || reel2Array [tempReel2Pos, 0] == 3 || reel3Array [tempReel3Pos, 0] == 3) {
			bonusFruits [2] = 1;
			bonusFruitImage[2].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 4 || reel2Array [tempReel2Pos, 0] == 4 || reel3Array [tempReel3Pos, 0] == 4) {
			bonusFruits [3] = 1;
			bonusFruitImage[3].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 5 || reel2Array [tempReel2Pos, 0] == 5 || reel3Array [tempReel3Pos, 0] == 5) {
			bonusFruits [4] = 1;
			bonusFruitImage[4].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 6 || reel2Array [tempReel2Pos, 0] == 6 || reel3Array [tempReel3Pos, 0] == 6) {
			bonusFruits [5] = 1;
			bonusFruitImage[5].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 7 || reel2Array [tempReel2Pos, 0] == 7 || reel3Array [tempReel3Pos, 0] == 7) {
			bonusFruits [6] = 1;
			bonusFruitImage[6].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 8 || reel2Array [tempReel2Pos, 0] == 8 || reel3Array [tempReel3Pos, 0] == 8) {
			bonusFruits [7] = 1;
			bonusFruitImage[7].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 9 || reel2Array [tempReel2Pos, 0] == 9 || reel3Array [tempReel3Pos, 0] == 9) {
			bonusFruits [8] = 1;
			bonusFruitImage[8].SetTransparency(1);
		}

		if (reel1Array [tempReel1Pos, 0] == 10 || reel2Array [tempReel2Pos, 0] == 10 || reel3Array [tempReel3Pos, 0] == 10) {
			bonusFruits [9] = 1;
			bonusFruitImage[9].SetTransparency(1);
		}
	}

	/// <summary>
	/// Resets the even-index set tested for bonus1: flags go to 0, images to transparency 0.2, and
	/// its flashing stops. bonus1 itself is not cleared here.
	/// </summary>
	private void ClearFruitBonus1() {
		flashBonus1Fruits = false;
		bonusFruits [0] = 0;
		bonusFruits [2] = 0;
		bonusFruits [4] = 0;
		bonusFruits [6] = 0;
		bonusFruits [8] = 0;

		bonusFruitImage[0].SetTransparency(0.2f);
		bonusFruitImage[2].SetTransparency(0.2f);
		bonusFruitImage[4].SetTransparency(0.2f);
		bonusFruitImage[6].SetTransparency(0.2f);
		bonusFruitImage[8].SetTransparency(0.2f);
	}

	/// <summary>
	/// Resets the odd-index set tested for bonus2 in the same way, without clearing bonus2.
	/// </summary>
	private void ClearFruitBonus2() {
		flashBonus2Fruits = false;
		bonusFruits [1] = 0;
		bonusFruits [3] = 0;
		bonusFruits [5] = 0;
		bonusFruits [7] = 0;
		bonusFruits [9] = 0;

		bonusFruitImage[1].SetTransparency(0.2f);
		bonusFruitImage[3].SetTransparency(0.2f);
		bonusFruitImage[5].SetTransparency(0.2f);
		bonusFruitImage[7].SetTransparency(0.2f);
		bonusFruitImage[9].SetTransparency(0.2f);
	}

	/// <summary>
	/// Looks for a column-1 value of 9 on each reel's current row, and each such reel sets its own
	/// flag (reel 1 sets bonus1, and so on), so several can be set at once. It reads the temp
	/// positions without refreshing them, so UpdateTempReelPositions must have run since the reels
	/// last moved.
	/// </summary>
	public void CheckForBonus() {
		

		if (reel1Array [tempReel1Pos, 1] == 9) {
			bonus1 = true;
			GameControllerScript.gameState = "GoToBonus";
		}

		if (reel2Array [tempReel2Pos, 1] == 9) {
			bonus2 = true;
			GameControllerScript.gameState = "GoToBonus";
		}

		if (reel3Array [tempReel3Pos, 1] == 9) {
			bonus3 = true;
			GameControllerScript.gameState = "GoToBonus";
		}
	}

	/// <summary>
	/// Chooses the next state in priority order: the feature trail, then a bonus, then the stepper,
	/// then idle.
	/// </summary>
	public void CheckIfTrailActive() {
		// A trail1 above 10 starts the feature trail and discards any bonus flags and the pending
		// addToTrail1, so the trail wins over a bonus earned on the same spin.
		if (GameControllerScript.trail1 > 10) {
			GameControllerScript.featureTrailStarted = true;
			GameControllerScript.trailPosition = 1;
			bonus1 = false;
			bonus2 = false;
			bonus3 = false;
			addToTrail1 = 0;
			SoundEffectsHelper.Instance.StopNudgesMusic();

			// trail1tempMax records trail1 only for values 11 to 19; trail1 = 15 sets it to 15,
			// while 25 leaves its previous value in place.
			if (GameControllerScript.trail1 < 20) {
				trail1tempMax = GameControllerScript.trail1;
			}

			GameControllerScript.gameState = "StartTrailAnim";
		} else if (bonus1 == true || bonus2 == true || bonus3 == true) {
			// Reached only when trail1 is at most 10 and a bonus flag is set, whether by
			// CheckForBonus or CheckForFruitBonus; nudges are cleared before moving to GoToBonus.
			SoundEffectsHelper.Instance.StopNudgesMusic();
			clearNudges();
			GameControllerScript.gameState = "GoToBonus";
			SoundEffectsHelper.Instance.BonusSound();
		} else if (stepperSteps > 0) {
			// With no trail and no bonus, remaining stepper steps send play to Stepper, and
			// otherwise the game goes idle. CheckWin zeroes stepperSteps on a win.
			GameControllerScript.gameState = "Stepper";
		} else {
			GoToIdle();
		}
	}

	public void CheckBonus() {

	}
}
