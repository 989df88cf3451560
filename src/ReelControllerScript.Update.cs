/*
 * Runs the reel controller's per-frame logic as a state machine keyed on the shared string
 * GameControllerScript.gameState. Each block tests one or more state names and then advances a
 * timed animation, moves the reels a step, or switches to another state. Most timers add
 * Time.deltaTime, often scaled, fire once they pass a threshold and then reset. Blocks are not
 * exclusive: a state set by one block is matched by any later block in the same frame, so block
 * order matters. The blink timers flashTimer, fastFlashTimer and slowFlashTimer advance near the
 * end and are read by many blocks, while flags such as flashIconReel1bool, bounceReel1bool and
 * reelSpinForFeatureStart run animations whatever the state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class ReelControllerScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	//Flash trail light if hold pressed
	if (flashTrailForHold) {
			// Each threshold check overrides the one before, so the light alternates every 0.1 s.
			// At timer 0.25, for example, the last passing check is the one above 0.2, which gives
			// redLight. Past 0.5 the light is left dark, and the timer and flag are cleared so the
			// next hold flash starts from zero.
			flashTrailForHoldTimer += Time.deltaTime;
			// The light is set to redLight from the first frame of the flash, because any positive
			// elapsed time passes this check.
			if (flashTrailForHoldTimer > 0) {
				featureTrail[checkTrailForHoldTempTrail].color = redLight;
			}
			if (flashTrailForHoldTimer > 0.1) {
				featureTrail[checkTrailForHoldTempTrail].color = redDark;
			}
			if (flashTrailForHoldTimer > 0.2) {
				featureTrail[checkTrailForHoldTempTrail].color = redLight;
			}
			if (flashTrailForHoldTimer > 0.3) {
				featureTrail[checkTrailForHoldTempTrail].color = redDark;
			}
			if (flashTrailForHoldTimer > 0.4) {
				featureTrail[checkTrailForHoldTempTrail].color = redLight;
			}
			if (flashTrailForHoldTimer > 0.5) {
				featureTrail[checkTrailForHoldTempTrail].color = redDark;
			flashTrailForHoldTimer = 0;
			flashTrailForHold = false;
			}
	}
	if (GameControllerScript.gameState == "ReelRoulette") {
		// The roulette highlight advances one step every 0.05 s of accumulated time. The timer is
		// reset to 0 rather than reduced, so any overshoot past 0.05 is dropped.
		reelRouletteSpinTimer +=Time.deltaTime;
			if (reelRouletteSpinTimer > 0.05) {
				reelRouletteSpinTimer = 0;
				ReelRoulette ();
			}

		}
	if (GameControllerScript.gameState == "ReelRouletteSpinner") {
		// The spinner waits reelRouletteSpinnerTimerMax between steps. That wait grows by 0.05 s
		// on each step once fewer than 18 spins remain, so the highlight slows as it nears its
		// stop. The payout runs on the step that brings the count to zero.
		reelRouletteSpinTimer +=Time.deltaTime;
			if (reelRouletteSpinTimer > reelRouletteSpinnerTimerMax) {
				reelRouletteSpinTimer = 0;
				ReelRoulette ();
			// The test comes before the decrement. With 20 spins left, the first two steps keep
			// the same pace, and the interval grows on each step from a count of 17 down to 1: 17
			// increments, or 0.85 s added in total.
			if (reelRouletteSpinnerSpins < 18) {
				reelRouletteSpinnerTimerMax += 0.05f;
			}
			reelRouletteSpinnerSpins--;
				if (reelRouletteSpinnerSpins == 0) {
				// This maps the highlighted cell, 0 to 8, to its stored stop position. The lookups
				// below read cells 0, 3 and 6 from reel 1, cells 1, 4 and 7 from reel 2, and cells
				// 2, 5 and 8 from reel 3. Any other value leaves stoppaFruitCheck as it was.
				if (reelHighlightValue == 0) {
					stoppaFruitCheck = stoppaPos0;
				}
				if (reelHighlightValue == 3) {
					stoppaFruitCheck = stoppaPos3;
				}
				if (reelHighlightValue == 6) {
					stoppaFruitCheck = stoppaPos6;
				}	
				if (reelHighlightValue == 1) {
					stoppaFruitCheck = stoppaPos1;
				}
				if (reelHighlightValue == 4) {
					stoppaFruitCheck = stoppaPos4;
				}
				if (reelHighlightValue == 7) {
					stoppaFruitCheck = stoppaPos7;
				}	
				if (reelHighlightValue == 2) {
					stoppaFruitCheck = stoppaPos2;
				}
				if (reelHighlightValue == 5) {
					stoppaFruitCheck = stoppaPos5;
				}
				if (reelHighlightValue == 8) {
					stoppaFruitCheck = stoppaPos8;
				}	
				//Get winnings for fruit
				if (reelHighlightValue == 0 || reelHighlightValue == 3 || reelHighlightValue == 6) {
					// Column 0 of a reel array holds the symbol code at that stop. Codes 1 to 9
					// pick winValue1 to winValue9 as the cash win. A code outside 1 to 10 leaves
					// stoppaFruitCashWin with whatever value it already held.
					if (reel1Array [stoppaFruitCheck, 0] == 1) {
						stoppaFruitCashWin = winValue1;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 2) {
						stoppaFruitCashWin = winValue2;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 3) {
						stoppaFruitCashWin = winValue3;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 4) {
						stoppaFruitCashWin = winValue4;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 5) {
						stoppaFruitCashWin = winValue5;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 6) {
						stoppaFruitCashWin = winValue6;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 7) {
						stoppaFruitCashWin = winValue7;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 8) {
						stoppaFruitCashWin = winValue8;
					}
					if (reel1Array [stoppaFruitCheck, 0] == 9) {
						stoppaFruitCashWin = winValue9;
					}

				if (reel1Array[stoppaFruitCheck, 0] == 10) {
				// Code 10 sets cashBankWon before the jackpot starts. The cash payout further down
				// checks this flag, so a jackpot stop pays nothing through AddToBank.
				cashBankWon = true;
				StartJackpot ();
				}
				}
				if (reelHighlightValue == 1 || reelHighlightValue == 4 || reelHighlightValue == 7) {
					// This is the same symbol-to-win lookup on reel 2, for the middle column cells
					// 1, 4 and 7.
					if (reel2Array [stoppaFruitCheck, 0] == 1) {
						stoppaFruitCashWin = winValue1;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 2) {
						stoppaFruitCashWin = winValue2;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 3) {
						stoppaFruitCashWin = winValue3;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 4) {
						stoppaFruitCashWin = winValue4;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 5) {
						stoppaFruitCashWin = winValue5;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 6) {
						stoppaFruitCashWin = winValue6;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 7) {
						stoppaFruitCashWin = winValue7;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 8) {
						stoppaFruitCashWin = winValue8;
					}
					if (reel2Array [stoppaFruitCheck, 0] == 9) {
						stoppaFruitCashWin = winValue9;
					}

			// A code of 10 on reel 2 also flags cashBankWon and starts the jackpot instead of a
			// cash win.
			if (reel2Array[stoppaFruitCheck, 0] == 10) {
			cashBankWon = true;
			StartJackpot ();
			}
				}
				if (reelHighlightValue == 2 || reelHighlightValue == 5 || reelHighlightValue == 8) {
					// This is the same lookup on reel 3, for the right column cells 2, 5 and 8.
					if (reel3Array [stoppaFruitCheck, 0] == 1) {
						stoppaFruitCashWin = winValue1;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 2) {
						stoppaFruitCashWin = winValue2;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 3) {
						stoppaFruitCashWin = winValue3;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 4) {
						stoppaFruitCashWin = winValue4;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 5) {
						stoppaFruitCashWin = winValue5;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 6) {
						stoppaFruitCashWin = winValue6;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 7) {
						stoppaFruitCashWin = winValue7;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 8) {
						stoppaFruitCashWin = winValue8;
					}
					if (reel3Array [stoppaFruitCheck, 0] == 9) {
						stoppaFruitCashWin = winValue9;
					}

			// A code of 10 on reel 3 also flags cashBankWon and starts the jackpot instead of a
			// cash win.
			if (reel3Array[stoppaFruitCheck, 0] == 10) {
			cashBankWon = true;
			StartJackpot ();
			}
				}
					// Without a jackpot, the feature trail is cleared and redrawn and the fruit's
					// value is queued in addToBank. Because the AddToBank block sits further down
					// in this Update, it starts its two-second display in this same frame.
					if (cashBankWon == false) {
						GameControllerScript.trail1 = 0;
						CheckTrailLights ();
						addToBank = stoppaFruitCashWin;
					SoundEffectsHelper.Instance.WinCashSound();
						GameControllerScript.gameState = "AddToBank";
					}
			}
			}
	}

		//Cash flash win pause
		if (GameControllerScript.gameState == "CashFlashWinPause") {
		// After a 2 s pause the three cash-flash labels are blanked and their three values are
		// paid together. For example, 1.00 + 2.00 + 0.50 queues 3.50 for AddToBank.
		pauseTimer +=Time.deltaTime;
			if (pauseTimer > 2.0f) {
				cashFlashText1.text = string.Empty;
				cashFlashText2.text = string.Empty;
				cashFlashText3.text = string.Empty;
				pauseTimer = 0f;
				totalCashFlash = cashFlash1 + cashFlash2 + cashFlash3;
					SoundEffectsHelper.Instance.WinCashSound();
				addToBank = totalCashFlash;
				GameControllerScript.gameState = "AddToBank";
			}
		}

		//pause for bonus stop
		if (GameControllerScript.gameState == "BonusStopPause") {
		// After a 1.5 s pause, bonusType picks the award. The Bonus state cycles that value every
		// frame, so it holds whatever value it had when that state ended. bonus1 is cleared first
		// so the trail check cannot raise the same bonus again straight away.
		bonusStopPauseTimer +=Time.deltaTime;
			if (bonusStopPauseTimer > 1.5) {
				bonusStopPauseTimer = 0;
					bonus1 = false;
					if (bonusType == 0) {
						// The integer form of Random.Range excludes its upper bound, so this adds
						// 3, 4 or 5 steps. It adds to any steps already pending, while type 1
						// replaces the pending count with exactly 4.
						int randomTrailSteps = UnityEngine.Random.Range(3, 6);

						addToTrail1 += randomTrailSteps;
						GameControllerScript.gameState = "AddingToTrail";
					}
					if (bonusType == 1) {
						addToTrail1 = 4;
						GameControllerScript.gameState = "AddingToTrail";
					}
					if (bonusType == 2) {
					// Type 2 makes no state change here and leaves the next state to
					// NumbersInView.
					NumbersInView ();
					}
					if (bonusType == 3) {
						// The Big Shot counter starts at lamp 1. bigShotStartTimer is zeroed
						// because the "Go to Big Shot" block counts frames from it before entering
						// BigShot.
						bigShotCounter = 1;
						bigShotStartTimer = 0;
						GameControllerScript.gameState = "Go to Big Shot";
					}
					if (bonusType == 4) {
						//Add Play
						isRespin = true;
						// A respin grants one extra play and marks isRespin. gameState is set to
						// Idle before SpinReels is called, so SpinReels starts from the idle
						// state.
						GameControllerScript.plays++;
						//Respin Reels
						GameControllerScript.gameState = "Idle";
						SpinReels();	
						}
					if (bonusType == 5) {
						// All holds and spin counters are cleared so the Stepper block starts
						// nudging every reel from a count of 0.
						hold1 = false;
						hold2 = false;
						hold3 = false;
						spinSpeed = 10;
						currentSpin1 = 0;
						currentSpin2 = 0;
						currentSpin3 = 0;
						// The roll is 1 to 100, and each later test overrides the earlier ones.
						// Rolls 81 to 100 give 3 steps (20%), 40 to 80 give 2 (41%) and 1 to 39
						// give 1 (39%).
						randomNumber = UnityEngine.Random.Range (1, 101);
						if (randomNumber > 80) {
							stepperSteps = 3;
						}
						if (randomNumber <= 80) {
							stepperSteps = 2;
						}
						if (randomNumber < 40) {
							stepperSteps = 1;
						}
						GameControllerScript.gameState = "Stepper";
					}
			}
		}
		//Cash repeat pause
		if (GameControllerScript.gameState == "CashRepeatWinPause") {
		// After 1 s the stored cash-repeat value is queued and paid out through AddToBank.
		pauseTimer +=Time.deltaTime;
			if (pauseTimer > 1.0) {
				pauseTimer = 0;
				addToBank = GameControllerScript.cashRepeatValue;
				GameControllerScript.gameState = "AddToBank";
			}
		}
		//Jackpot Repeat pause
		if (GameControllerScript.gameState == "JackpotRepeatWinPause") {
		// After 1 s the jackpot starts again. pauseTimer is shared with the other pause states and
		// is zeroed here so the next pause starts clean.
		pauseTimer +=Time.deltaTime;
			if (pauseTimer > 1.0) {
				pauseTimer = 0;
				StartJackpot ();
			}
		}
		//Step to nearest win pause
		if (GameControllerScript.gameState == "StepToNearestWinPauseStart") {
		// This waits 1 s before the step-to-nearest-win logic runs.
		pauseTimer +=Time.deltaTime;
			if (pauseTimer > 1.0f) {
				pauseTimer = 0;
				GameControllerScript.gameState = "StepToNearestWinStart";
				}
			}
		if (GameControllerScript.gameState == "StepToNearestWinStart") {
			// With no auto nudges banked, one nudge is granted and CheckBestWin decides what
			// happens. Otherwise all three reels are flagged for auto nudging and AutoNudgeCheck
			// takes over on this same frame, because its block follows.
			if (autoNudgeAmount == 0) {
				GameControllerScript.nudges++;
				CheckBestWin ();
			} else {
				autoNudge1Bool = true;
				autoNudge2Bool = true;
				autoNudge3Bool = true;
				GameControllerScript.gameState = "AutoNudgeCheck";
			}
		}
		if (GameControllerScript.gameState == "AutoNudgeCheck") {
			// AutoNudgeCheck runs once per frame for as long as this state lasts.
			AutoNudgeCheck ();
		}
		if (GameControllerScript.gameState == "AutoNudge") {
			// AutoNudge moves the reels, and the winning line is flashed on the same frame.
			AutoNudge ();
			FlashAutoNudgeWin ();
		}
		//Cash trail loss timer
		if (GameControllerScript.gameState == "CashTrailLose") {
			// A lost cash trail is shown for 2 s before the game returns to idle through
			// GoToIdleNoHoldNudges.
			cashTrailLoseTimer +=Time.deltaTime;
				if (cashTrailLoseTimer > 2.0f) {
				cashTrailLoseTimer = 0;
				GoToIdleNoHoldNudges();
				}
			}
		if (GameControllerScript.gameState == "Nudges") {
		// In the Nudges state the auto-nudge button blinks only while auto nudges remain.
		if (autoNudgeAmount != 0) {
			// flashTimer rises 50 units a second and wraps at flashTimerMax. Below half of that
			// the button is dark, and above it the button is lit. With flashTimerMax at 25, for
			// example, a full blink lasts 0.5 s.
			if (flashTimer < flashTimerMax / 2) {
				autoNudgeButton.image.color = redDark;
			} else {
				autoNudgeButton.image.color = redLight;
			}
		}
	}
	
		//Flash auto nudge button
		if (GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "Question" || GameControllerScript.gameState == "CashShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "SuperShotsCollect") {
		// In these states the auto-nudge button blinks on the shared flashTimer cycle.
		if (flashTimer < flashTimerMax / 2) {
				autoNudgeButton.image.color = redDark;
			} else {
				autoNudgeButton.image.color = redLight;
			}	
		}
		//Flash start button
		if (GameControllerScript.gameState == "CashFlash" || GameControllerScript.gameState == "CashGambler" || GameControllerScript.gameState == "StartScreen" || GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "FissureVent" || GameControllerScript.gameState == "Eruption" || GameControllerScript.gameState == "Question" || GameControllerScript.gameState == "Taxi1" || GameControllerScript.gameState == "Taxi2" || GameControllerScript.gameState == "Taxi3" || GameControllerScript.gameState == "RandomNudges" || GameControllerScript.gameState == "SkillNudges" || GameControllerScript.gameState == "SkillContinue" || GameControllerScript.gameState == "Magma" || GameControllerScript.gameState == "AshCloud" || GameControllerScript.gameState == "SkillShot" || GameControllerScript.gameState == "WinSeriesRepeat" || GameControllerScript.gameState == "ShockwaveRepeat" || GameControllerScript.gameState == "ThunderstormRepeat"  || GameControllerScript.gameState == "JackpotRepeat" || GameControllerScript.gameState == "CashRepeat" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "CashShots" || GameControllerScript.gameState == "RandomNudges" || GameControllerScript.gameState == "SkillNudges" || GameControllerScript.gameState == "SuperHold" || GameControllerScript.gameState == "TrailStoppa" || GameControllerScript.gameState == "CashTrail" || GameControllerScript.gameState == "SkillCash" || GameControllerScript.gameState == "ReelSkill" || GameControllerScript.gameState == "StartFeatureBoard" || GameControllerScript.gameState == "Thunderstorm" || GameControllerScript.gameState == "ReelSkillv2" || GameControllerScript.gameState == "ReelSkillv2Start" || GameControllerScript.gameState == "CashPulse" || GameControllerScript.gameState == "CashShotsPicker" || GameControllerScript.gameState == "CashShotsCollect" || GameControllerScript.gameState == "FeatureShotsPicker" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "SuperShotsPicker" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "MegaStreak" || GameControllerScript.gameState == "StartFeatureSpinner" || GameControllerScript.gameState == "ReelRoulette") {
			// In all listed states the start button blinks, but only when gameModeInt is not 0.
			if (GameControllerScript.gameModeInt != 0) {
					if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
					} else {
				startButton.image.color = redLight;
				}
			}	
		}
	//Flashing start to gamble for cash trail hi lo
	if (GameControllerScript.gameState == "CashTrailHiLo" && exchangeActive == true) {
					// During the hi-lo gamble the start button blinks only while exchangeActive is
					// set.
					if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
			} else {
				startButton.image.color = redLight;
			}	
		}
	//Flash Add More Plays screen
	if (flashAddMorePlaysBool == true) {
		// The add-plays panel is hidden and shown in turn every 0.05 s. Later checks override
		// earlier ones, so at 0.12 s the last passing check is the one above 0.10, which shows the
		// panel. The sequence ends with the panel shown and the flag cleared.
		addMorePlaysTimer +=Time.deltaTime;
		if (addMorePlaysTimer > 0.05f) {
			gameController.HideAddPlays ();
		}
		if (addMorePlaysTimer > 0.10f) {
			gameController.ShowAddPlays();
		}
		if (addMorePlaysTimer > 0.15f) {
			gameController.HideAddPlays ();
		}
		if (addMorePlaysTimer > 0.20f) {
			gameController.ShowAddPlays ();
		}
		if (addMorePlaysTimer > 0.25f) {
			gameController.HideAddPlays ();
		}
		if (addMorePlaysTimer > 0.30f) {
			gameController.ShowAddPlays ();
		}
		if (addMorePlaysTimer > 0.35f) {
			gameController.HideAddPlays ();
		}
		if (addMorePlaysTimer > 0.40f) {
			gameController.ShowAddPlays ();
		}
		if (addMorePlaysTimer > 0.45f) {
			gameController.HideAddPlays ();
		}
		if (addMorePlaysTimer > 0.50f) {
			gameController.ShowAddPlays ();
			flashAddMorePlaysBool = false;
		}
	}
	//Flash Icon on Reel 1
	if (flashIconReel1bool == true) {
		// flashReel1Timer cycles through 0.1 s, dark for the first half and white for the second.
		// flashReel1Timer2 measures the whole flash. Once it passes flashReelTimerLength, which
		// reel stop sets to 0.6 s, the icon is left white and the flag is cleared.
		flashReel1Timer2 +=Time.deltaTime;
		flashReel1Timer +=Time.deltaTime;
		if (flashReel1Timer > 0.05f) {
				reel1Icon[tempReel1Pos].color = white;
		} else {
				reel1Icon[tempReel1Pos].color = dark;
		}
		if (flashReel1Timer > 0.10f) {
			flashReel1Timer = 0.0f;
		}
		if (flashReel1Timer2 > flashReelTimerLength) {
			flashIconReel1bool = false;
			flashReel1Timer2 = 0.0f;
				reel1Icon[tempReel1Pos].color = white;
			}
	}	
	//Flash Icon on Reel 2
	if (flashIconReel2bool == true) {
		// This is the same icon flash for reel 2, using its own pair of timers.
		flashReel2Timer2 +=Time.deltaTime;
		flashReel2Timer +=Time.deltaTime;
		if (flashReel2Timer > 0.05f) {
				reel2Icon[tempReel2Pos].color = white;
		} else {
				reel2Icon[tempReel2Pos].color = dark;
		}
		if (flashReel2Timer > 0.10f) {
			flashReel2Timer = 0.0f;
		}
		if (flashReel2Timer2 > flashReelTimerLength) {
			flashIconReel2bool = false;
			flashReel2Timer2 = 0.0f;
				reel2Icon[tempReel2Pos].color = white;
			}
	}	
	//Flash Icon on Reel 3
	if (flashIconReel3bool == true) {
		// This is the same icon flash for reel 3, using its own pair of timers.
		flashReel3Timer2 +=Time.deltaTime;
		flashReel3Timer +=Time.deltaTime;
		if (flashReel3Timer > 0.05f) {
				reel3Icon[tempReel3Pos].color = white;
		} else {
				reel3Icon[tempReel3Pos].color = dark;
		}
		if (flashReel3Timer > 0.10f) {
			flashReel3Timer = 0.0f;
		}
		if (flashReel3Timer2 > flashReelTimerLength) {
			flashIconReel3bool = false;
			flashReel3Timer2 = 0.0f;
				reel3Icon[tempReel3Pos].color = white;
			}
	}
	
	//Flash Fruit and Icon on Reel 1
	if (flashFruitReel1bool == true) {
		// The fruit-and-icon flash shares its timers with the icon-only flash above. If both flags
		// are set for one reel, both blocks add deltaTime, so the blink and the overall length run
		// twice as fast.
		flashReel1Timer2 +=Time.deltaTime;
		flashReel1Timer +=Time.deltaTime;
		if (flashReel1Timer > 0.05f) {
				reel1Fruits[tempReel1Pos].color = white;
				reel1Icon[tempReel1Pos].color = white;
		} else {
				reel1Fruits[tempReel1Pos].color = dark;
				reel1Icon[tempReel1Pos].color = dark;
		}
		if (flashReel1Timer > 0.10f) {
			flashReel1Timer = 0.0f;
		}
		if (flashReel1Timer2 > flashReelTimerLength) {
			flashFruitReel1bool = false;
			flashReel1Timer2 = 0.0f;
				reel1Fruits[tempReel1Pos].color = white;
				reel1Icon[tempReel1Pos].color = white;
			}
	}	
	//Flash Fruit and Icon on Reel 2
	if (flashFruitReel2bool == true) {
		// This is the fruit-and-icon flash for reel 2. Its end resets flashReel2Timer2, which the
		// icon flash also reads.
		flashReel2Timer2 +=Time.deltaTime;
		flashReel2Timer +=Time.deltaTime;
		if (flashReel2Timer > 0.05f) {
				reel2Fruits[tempReel2Pos].color = white;
				reel2Icon[tempReel2Pos].color = white;
		} else {
				reel2Fruits[tempReel2Pos].color = dark;
				reel2Icon[tempReel2Pos].color = dark;
		}
		if (flashReel2Timer > 0.10f) {
			flashReel2Timer = 0.0f;
		}
		if (flashReel2Timer2 > flashReelTimerLength) {
			flashFruitReel2bool = false;
			flashReel2Timer2 = 0.0f;
				reel2Fruits[tempReel2Pos].color = white;
				reel2Icon[tempReel2Pos].color = white;
			}
	}	
	//Flash Fruit and Icon on Reel 3
	if (flashFruitReel3bool == true) {
		// This is the fruit-and-icon flash for reel 3. It uses the same tempReel3Pos index as the
		// icon flash.
		flashReel3Timer2 +=Time.deltaTime;
		flashReel3Timer +=Time.deltaTime;
		if (flashReel3Timer > 0.05f) {
				reel3Fruits[tempReel3Pos].color = white;
				reel3Icon[tempReel3Pos].color = white;
		} else {
				reel3Fruits[tempReel3Pos].color = dark;
				reel3Icon[tempReel3Pos].color = dark;
		}
		if (flashReel3Timer > 0.10f) {
			flashReel3Timer = 0.0f;
		}
		if (flashReel3Timer2 > flashReelTimerLength) {
			flashFruitReel3bool = false;
			flashReel3Timer2 = 0.0f;
				reel3Fruits[tempReel3Pos].color = white;
				reel3Icon[tempReel3Pos].color = white;
			}
	}
	//Bonus animation 1
	if (flashBonus1Fruits == true) {
		// The even-indexed bonus images 0, 2, 4, 6 and 8 pulse between opaque and 0.2 alpha,
		// following the shared flashTimer.
		if (flashTimer > flashTimerMax / 2) {
		bonusFruitImage[0].SetTransparency (1);
		bonusFruitImage [2].SetTransparency (1);
		bonusFruitImage [4].SetTransparency (1);
		bonusFruitImage [6].SetTransparency (1);
		bonusFruitImage [8].SetTransparency (1);
		} else{
		bonusFruitImage[0].SetTransparency (0.2f);
		bonusFruitImage [2].SetTransparency (0.2f);
		bonusFruitImage [4].SetTransparency (0.2f);
		bonusFruitImage [6].SetTransparency (0.2f);
		bonusFruitImage [8].SetTransparency (0.2f);
		}
	}
	//Bonus animation 2
	if (flashBonus2Fruits == true) {
		// The odd-indexed bonus images 1, 3, 5, 7 and 9 pulse the same way for the second bonus.
		if (flashTimer > flashTimerMax / 2) {
		bonusFruitImage[1].SetTransparency (1);
		bonusFruitImage [3].SetTransparency (1);
		bonusFruitImage [5].SetTransparency (1);
		bonusFruitImage [7].SetTransparency (1);
		bonusFruitImage [9].SetTransparency (1);
		} else{
		bonusFruitImage[1].SetTransparency (0.2f);
		bonusFruitImage [3].SetTransparency (0.2f);
		bonusFruitImage [5].SetTransparency (0.2f);
		bonusFruitImage [7].SetTransparency (0.2f);
		bonusFruitImage [9].SetTransparency (0.2f);
		}
	}
	
	//Trail bank won Flash
	if (trailHeldFlashBool == true) {
		// The trail-held text alternates between redLight and alphaFull every 0.25 s for
		// trailHeldFlashLength seconds, and is left redLight at the end.
		trailHeldFlashTimer2 +=Time.deltaTime;
		trailHeldFlashTimer +=Time.deltaTime;
		if (trailHeldFlashTimer > 0.25f) {
				trailHeldText.color = alphaFull;
		} else {
				trailHeldText.color = redLight;
		}
		if (trailHeldFlashTimer > 0.5f) {
			trailHeldFlashTimer = 0.0f;
		}
		if (trailHeldFlashTimer2 > trailHeldFlashLength) {
			trailHeldFlashBool = false;
			trailHeldFlashTimer2 = 0.0f;
				trailHeldText.color = redLight;
			}
	}
	
	//Adding Plays to fill up screen
	if (GameControllerScript.gameState == "AddingPlays") {
		// The timer is scaled by 30, so at most about 30 plays are bought per second. Each play
		// takes 0.2 from the bank. For example, 1.00 of bank with addingPlaysCount at 3 buys three
		// plays and stops with 0.40 left.
		addingPlaysTimer +=Time.deltaTime * 30;
		if (addingPlaysTimer > 1) {
			addingPlaysTimer = 0;
			// A play is bought only while there is bank above 0.1 and the play count is below 999.
			// The stop check below is made on the same tick.
			if (GameControllerScript.bank > 0.1 && GameControllerScript.plays < 999) {
				addingPlaysCount--;
				GameControllerScript.plays ++;
				GameControllerScript.bank -= 0.2f;
				// Rounded as AddToBank does, so float drift cannot leave a balance below 0.1
				// that neither buys a play nor ends the fill; a last 10p buys a play and leaves
				// an empty bank, not -0.10.
				GameControllerScript.bank = Math.Max(0f, (float)Math.Round(GameControllerScript.bank, 2));
			}
			// The fill stops when the bank can buy no more, or the requested count or the 999 cap
			// runs out. It then returns to the state recorded in previousGameState.
			if (GameControllerScript.bank <= 0.1 || addingPlaysCount <= 0 || GameControllerScript.plays >= 999) {
				// Coming from StartScreen, the trail controller moves to idle. Idle and GameOver
				// both lead to Idle, and IdleHold is restored as it was.
				if (GameControllerScript.previousGameState == "StartScreen") {
					trailController.TrailToIdle ();
				}
				if (GameControllerScript.previousGameState == "Idle" || GameControllerScript.previousGameState == "GameOver") {
					GameControllerScript.gameState = "Idle";
				}
				if (GameControllerScript.previousGameState == "IdleHold") {
					GameControllerScript.gameState = "IdleHold";
				}
			}
		}
	}
	
	//Go to start trail animation
	if (GameControllerScript.gameState == "StartTrailAnim") {
		// This one-frame setup for the feature-start trail animation darkens every button, resets
		// the animation timers, clears the trail, plays the exchange sound and sets the LCD text
		// according to goingRed. It then moves to TrailAnim, which the next block picks up in this
		// same frame.
		nudgeRate = 10.0f;
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		startButton.image.color = redDark;
		autoNudgeButton.image.color = redDark;
		trailController.featureStartTimer = 0;
		trailController.featureStartAnimCount = 37;
		trailHeldText.color = alphaFull;
		trail1temp = 11;
		trailAnimStartTimer = 0f;
		trailAnimTimer = 0;
		GameControllerScript.trail1 = 0;
			GameControllerScript.gameState = "TrailAnim";
		SoundEffectsHelper.Instance.ExchangeSound();
		if (goingRed) {
			lcdText.text = "FEATURE SUPER START";
		} else {
			lcdText.text = "FEATURE START";
		}
	}
		//Trail animation
		if (GameControllerScript.gameState == "TrailAnim") {
				// One trail lamp lights every 0.15 s, each with its own sound. When the eleventh
				// lamp lights, StartFeatureBoard is called, so a full run from 0 takes about 1.65
				// s.
				trailAnimTimer += Time.deltaTime;
				if (trailAnimTimer > 0.15) {
					trailAnimTimer = 0;
					GameControllerScript.trail1++;
				CheckTrailLights();
				if (GameControllerScript.trail1 == 1) {
				SoundEffectsHelper.Instance.Trail1Sound();
				}
				if (GameControllerScript.trail1 == 2) {
				SoundEffectsHelper.Instance.Trail2Sound();
				}
				if (GameControllerScript.trail1 == 3) {
				SoundEffectsHelper.Instance.Trail3Sound();
				}
				if (GameControllerScript.trail1 == 4) {
				SoundEffectsHelper.Instance.Trail4Sound();
				}
				if (GameControllerScript.trail1 == 5) {
				SoundEffectsHelper.Instance.Trail5Sound();
				}
				if (GameControllerScript.trail1 == 6) {
				SoundEffectsHelper.Instance.Trail6Sound();
				}
				if (GameControllerScript.trail1 == 7) {
				SoundEffectsHelper.Instance.Trail7Sound();
				}
				if (GameControllerScript.trail1 == 8) {
				SoundEffectsHelper.Instance.Trail8Sound();
				}
				if (GameControllerScript.trail1 == 9) {
				SoundEffectsHelper.Instance.Trail9Sound();
				}
				if (GameControllerScript.trail1 == 10) {
				SoundEffectsHelper.Instance.Trail10Sound();
				}
				if (GameControllerScript.trail1 == 11) {
				SoundEffectsHelper.Instance.Trail11Sound();
					StartFeatureBoard ();
				}
			}
			}

			//Trigger Auto Win
			if (GameControllerScript.gameState == "AutoWinStart") {
				// AutoWinStart is called on each frame while this state lasts.
				AutoWinStart ();
			}

			//Do Auto win
			if (GameControllerScript.gameState == "AutoWin") {
				// AutoWin is called each frame while the auto win plays out.
				AutoWin ();
			}
			
			//AddingNudges
			if (GameControllerScript.gameState == "AddingNudges") {
		// The nudge timer is doubled, so a tick comes every 0.5 s. The first tick only plays a
		// blip. Each later tick adds one nudge until nudges equals nudgesToAdd, and the tick after
		// that starts the nudge music and enters Nudges. Adding 3 from 0 takes five ticks, about
		// 2.5 s.
		nudgesTitleImage.color = redLight;
		addNudgeTimer +=Time.deltaTime * 2;
		if (addNudgeTimer > 1) {
			addNudgeTimer = 0;
			if (firstNudgeToAdd == true) {
				//play blip
				SoundEffectsHelper.Instance.AddNudgeSound();
				firstNudgeToAdd = false;
			} else if (GameControllerScript.nudges == nudgesToAdd) {
					SoundEffectsHelper.Instance.PlayNudgesMusic();
					GameControllerScript.gameState = "Nudges";
					hadNudges = true;
			} else {
					SoundEffectsHelper.Instance.AddNudgeSound();
				GameControllerScript.nudges++;
			}
			
			// The first lamps are lit to match the nudge count. For example, 2 nudges light lamps
			// 0 and 1 and leave lamps 2 to 4 dark.
			for (int i = 0; i < 5; i++) {
				if (GameControllerScript.nudges > i) {
					nudgesImage[i].color = redLight;
				} else {
					nudgesImage[i].color = redDark;
				}
			}
		}
	}

	
	//Random Nudges
	if (GameControllerScript.gameState == "RandomNudges") {
			// A random nudge count from 1 to 5 is shown, changing every 1/8 s with a blip.
			randomNudgesTimer +=Time.deltaTime * 8;
			if (randomNudgesTimer > 1) {
				randomNudgesTimer = 0;
				//Play Blip Sound
				SoundEffectsHelper.Instance.BlipSound();
				GameControllerScript.nudges = UnityEngine.Random.Range(1,6);
			}
		}
		//Skill Nudges
		if (GameControllerScript.gameState == "SkillNudges") {
			// The nudge count steps 1, 2, 3, 4, 5 and back to 1, moving every 0.2 s.
			randomNudgesTimer +=Time.deltaTime * 5;
			if (randomNudgesTimer > 1) {
				randomNudgesTimer = 0;
				//Play Blip Sound
				SoundEffectsHelper.Instance.BlipSound();
				GameControllerScript.nudges++;
				if (GameControllerScript.nudges > 5) {
					GameControllerScript.nudges = 1;
				}
			}
		}
	//Big Shot
	if (GameControllerScript.gameState == "BigShot") {
			// The counter moves one lamp every 1/15 s, up or down as bigShotCountingUp says. Going
			// above 11 wraps it to 1. Each frame the counter is copied into trail1 so the trail
			// lamps show it.
			bigShotTimer +=Time.deltaTime * 15;
			if (bigShotTimer >= 1) {
				bigShotTimer = 0;
				if (bigShotCountingUp == true) {
					bigShotCounter ++;
				}	else {
					bigShotCounter --;
				}
				if (bigShotCounter > 11) {
					bigShotCounter = 1;
				}
			}
		GameControllerScript.trail1 = bigShotCounter;
		CheckTrailLights();
		}
		//Go to game over
		if (GameControllerScript.gameState == "GoToGameOver") {
			// This block runs once, since it ends by switching to GameOver. In mode 1 a bank above
			// the stored high score is saved to PlayerPrefs. In mode 2 an empty bank shows the
			// unlimited game-over panel, and any money left instead offers more plays.
			lcdText.text = "YOU RAN OUT OF PLAYS";
			if (GameControllerScript.bank > PlayerPrefs.GetFloat("HighScore") && GameControllerScript.gameModeInt == 1) {
			PlayerPrefs.SetFloat("HighScore", GameControllerScript.bank);
			GameControllerScript.highScore = GameControllerScript.bank;
			}
			if (GameControllerScript.gameModeInt == 2 && GameControllerScript.bank == 0) {
			gameController.ShowGameOverUnlimited();
			}
			if (GameControllerScript.gameModeInt == 2 && GameControllerScript.bank > 0) {
				gameController.ShowAddPlays();
			}
			// The games-played total is read back from PlayerPrefs before being incremented, so
			// the stored value, not the in-memory field, is what gets counted up.
			GameControllerScript.gamesPlayed = PlayerPrefs.GetInt("GamesPlayed");
			GameControllerScript.gamesPlayed ++;
			PlayerPrefs.SetInt("GamesPlayed", GameControllerScript.gamesPlayed);
			if (GameControllerScript.gameModeInt == 1) {
			//Show game over challenge
			gameOverBankText.text = "You scored: £" + GameControllerScript.bank;
			gameOverHighScoreText.text = "Current High Score: £" + GameControllerScript.highScore;
			// A bank equal to the stored high score, including one just written above, shows the
			// new-high-score text.
			if (GameControllerScript.bank == GameControllerScript.highScore) {
				gameOverHighScoreText.text = "New High Score! £" + GameControllerScript.highScore;
			}
			gameController.ShowGameOverChallenge();
			}
			// The game is saved before the switch to GameOver, so the new high score and
			// games-played count are stored.
			gameController.SaveGame();
			GameControllerScript.gameState = "GameOver";
		}
		//Add To bank
		if (GameControllerScript.gameState == "AddToBank") {
		// Payout has two phases. For the first 2 s the total is shown and the feature-board
		// difficulty is adjusted. After that the total moves into the bank in 0.10 steps.
		if (addToBankStartTimer < 2) {
		bool firstFrame = addToBankStartTimer == 0;
		addToBankStartTimer += Time.deltaTime;
		lcdText.text = "YOU WIN £" + addToBank.ToString("F2");
		if (addToBank > 0) {
			addToBankSpeed = 0.1f;
		}
		// The reductions run once, on the first frame of the 2 second window. The clamp below
		// keeps the result at 1 or more.
		if (firstFrame) {
			// For example, a win of 85 lowers the difficulty by 5, a win of 120 sets it to 1, and
			// a win of 10 leaves it unchanged.
			if (addToBank > 99) {
				gameController.featureBoardDifficulty = 1;
			} else if (addToBank > 79) {
				gameController.featureBoardDifficulty -= 5;
			} else if (addToBank > 49) {
				gameController.featureBoardDifficulty -= 2;
			} else if (addToBank > 19) {
				gameController.featureBoardDifficulty -= 1;
			}
		}
		if (gameController.featureBoardDifficulty < 1) {
			gameController.featureBoardDifficulty =1;
		}
		} else {
			// At 30 ticks a second, each tick moves 0.10 from addToBank to the bank, so 0.30 takes
			// three ticks, about 0.1 s. addToBank is rounded to two places so repeated float
			// subtraction lands on exactly 0, which the check below tests for.
			addToBankTimer +=Time.deltaTime * 30;
			if (addToBankTimer > 1) {
				addToBankTimer = 0;
				addToBank -= addToBankSpeed;
				GameControllerScript.bank += addToBankSpeed;

				addToBank = (float)Math.Round(addToBank, 2);
			
				SoundEffectsHelper.Instance.AddToBankSound();
				if (addToBank == 0) {
					GameControllerScript.bank = (float)Math.Round(GameControllerScript.bank, 2);
					autoWinAfterNudgesBool = false;
					// Once the payout is done the next state is picked in priority order. Cash
					// repeat comes first without checking plays. Jackpot, shockwave, thunderstorm
					// and win-series repeats follow, each only if plays remain. Otherwise every
					// repeat flag except cashRepeat is cleared, the trail is reset, the game idles
					// and achievements are checked.
					if (GameControllerScript.cashRepeat == true) {
						GameControllerScript.gameState = "CashRepeat";
					SoundEffectsHelper.Instance.WinCash2Sound();
					// addToBankStartTimer is zeroed in every branch so the next payout starts
					// again with its 2 s display.
					addToBankStartTimer = 0;
					SoundEffectsHelper.Instance.PlayGambleMusic();
					} else if (GameControllerScript.jackpotRepeat==true && GameControllerScript.plays > 0) {
						GameControllerScript.gameState = "JackpotRepeat";
					SoundEffectsHelper.Instance.WinCash2Sound();
					addToBankStartTimer = 0;
					SoundEffectsHelper.Instance.PlayGambleMusic();
					
					}else if (GameControllerScript.shockwaveRepeat ==true && GameControllerScript.plays > 0) {
						GameControllerScript.gameState = "ShockwaveRepeat";
					SoundEffectsHelper.Instance.WinCash2Sound();
					addToBankStartTimer = 0;
					SoundEffectsHelper.Instance.PlayGambleMusic();
					
					} else if (GameControllerScript.thunderstormRepeat ==true && GameControllerScript.plays > 0) {
						GameControllerScript.gameState = "ThunderstormRepeat";
					SoundEffectsHelper.Instance.WinCash2Sound();
					addToBankStartTimer = 0;
					SoundEffectsHelper.Instance.PlayGambleMusic();
					}	 else if (GameControllerScript.winSeriesRepeat==true && GameControllerScript.plays > 0) {
						GameControllerScript.gameState = "WinSeriesRepeat";
					SoundEffectsHelper.Instance.WinCash2Sound();
					addToBankStartTimer = 0;
					SoundEffectsHelper.Instance.PlayGambleMusic();
					} else {
						GameControllerScript.jackpotRepeat = false;
						GameControllerScript.shockwaveRepeat = false;
						GameControllerScript.thunderstormRepeat = false;
						GameControllerScript.winSeriesRepeat = false;
						GameControllerScript.trail1 = 0;
						goingRed = false;
						CheckTrailLights ();
					
					GoToIdleNoHoldNudges ();
					SoundEffectsHelper.Instance.WinCash2Sound();
					addToBankStartTimer = 0;
					achievementObject.CheckAchievements ();
					}
					
				}
			}
			// The LCD is refreshed after every tick so it shows the remaining amount counting
			// down.
			lcdText.text = "YOU WIN £" + addToBank.ToString ("F2");
		}
		}
		//Nudge or hold button text
		if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "Nudging1" || GameControllerScript.gameState == "Nudging2" || GameControllerScript.gameState == "Nudging3" || GameControllerScript.gameState == "NudgeTimer") {
			// Every frame the hold buttons are labelled NUDGE during nudge states and HOLD
			// otherwise. The hi-lo blocks further down overwrite the middle and right labels later
			// in the same frame.
			hold1ButtonText.text = "NUDGE";
			hold2ButtonText.text = "NUDGE";
			hold3ButtonText.text = "NUDGE";
		} else {
			hold1ButtonText.text = "HOLD";
			hold2ButtonText.text = "HOLD";
			hold3ButtonText.text = "HOLD";
		}
		if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "Nudging1" || GameControllerScript.gameState == "Nudging2"  || GameControllerScript.gameState == "Nudging3") {
		// fastFlashTimer wraps every 0.2 s. In the first half the title and the lamps for the
		// current nudge count are lit, and in the second half all of them are dark.
		if (fastFlashTimer <= 0.5f) {
			nudgesTitleImage.color = redLight;
			for (int i = 0; i < 5; i++) {
				if (GameControllerScript.nudges > i) {
					nudgesImage[i].color = redLight;
				} else {
					nudgesImage[i].color = redDark;
				}
			}
		} else if (fastFlashTimer > 0.5f) {
			nudgesTitleImage.color = redDark;
			for (int i = 0; i < 5; i++) {
				nudgesImage[i].color = redDark;
			}
		}
			// The best-win flash is redrawn every frame while the nudge states last.
			FlashAutoNudgeWin();
		}
		
		if (GameControllerScript.gameState == "RandomNudges" || GameControllerScript.gameState == "SkillNudges") {
			nudgesTitleImage.color = redLight;
			for (int i = 0; i < 5; i++) {
					// During the random and skill pickers only the lamp matching the current value
					// is lit. For example, 3 lights lamp index 2.
					if (GameControllerScript.nudges == i + 1) {
					nudgesImage[i].color = redLight;
				} else {
					nudgesImage[i].color = redDark;
				}
			}
		}
		//Collect button Cancel
		if (GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "SuperHold") {
			// The collect button reads CANCEL during the hold states, and COLLECT in every other
			// state.
			collectButtonText.text = "CANCEL";
		} else {
			collectButtonText.text = "COLLECT";
		}
		
		//Adding To trail
		if (GameControllerScript.gameState == "AddingToTrail") {
			// One trail step is added every 0.2 s, with a sound for each position. checkedForBonus
			// is set only when a step is actually added, so landing on 4 raises a bonus only if
			// this process took the trail there.
			addingToTrailTimer +=Time.deltaTime * 5;
			if (addingToTrailTimer > 1) {
				addingToTrailTimer = 0;
				if (addToTrail1 > 0) {					
					GameControllerScript.trail1 ++;
					addToTrail1 --;
					checkedForBonus = true;
					if (GameControllerScript.trail1 == 1) {
				SoundEffectsHelper.Instance.Trail1Sound();
				}
				if (GameControllerScript.trail1 == 2) {
				SoundEffectsHelper.Instance.Trail2Sound();
				}
				if (GameControllerScript.trail1 == 3) {
				SoundEffectsHelper.Instance.Trail3Sound();
				}
				if (GameControllerScript.trail1 == 4) {
				SoundEffectsHelper.Instance.Trail4Sound();
				}
				if (GameControllerScript.trail1 == 5) {
				SoundEffectsHelper.Instance.Trail5Sound();
				}
				if (GameControllerScript.trail1 == 6) {
				SoundEffectsHelper.Instance.Trail6Sound();
				}
				if (GameControllerScript.trail1 == 7) {
				SoundEffectsHelper.Instance.Trail7Sound();
				}
				if (GameControllerScript.trail1 == 8) {
				SoundEffectsHelper.Instance.Trail8Sound();
				}
				if (GameControllerScript.trail1 == 9) {
				SoundEffectsHelper.Instance.Trail9Sound();
				}
				if (GameControllerScript.trail1 == 10) {
				SoundEffectsHelper.Instance.Trail10Sound();
				}
				if (GameControllerScript.trail1 == 11) {
				SoundEffectsHelper.Instance.Trail11Sound();
				}
				}
			// The lamps are redrawn on every tick, including the tick that ends the process.
			CheckTrailLights ();
				if (addToTrail1 <= 0 || GameControllerScript.trail1 >= 11) {
					//Check For Bonus
					if (GameControllerScript.trail1 == 4 && checkedForBonus == true) {
						// The bonus is flagged only when the trail stops exactly on position 4,
						// after the pending steps run out or the trail reaches the top at 11.
						bonus1 = true;
					}
					//Check if still on fruit trail
					CheckIfTrailActive();
				}		
			}	
		}		
		//Flash Lcd Message
		lcdFlashTimer += Time.deltaTime * 3;
		// lcdFlashTimer rises 3 units a second, so featureText moves through 1 to 5 about every
		// 3.3 s in every state.
		if (lcdFlashTimer > 10) {
			lcdFlashTimer = 0;
			featureText++;
			if (featureText > 5) {
				featureText = 1;
			}
		}
		
		//Go to bonus screen
		if (GameControllerScript.gameState == "GoToBonus") {
			// BONUS is shown for 2 s with all buttons dark, and then the Bonus picker starts with
			// stepperSteps cleared. Meanwhile the even bonus images flash if bonus1 is set, and
			// otherwise the odd ones flash if bonus2 is set.
			AllButtonsDark ();
			lcdText.text = "BONUS";
			bonusStartTimer += Time.deltaTime;
			if (bonusStartTimer > 2) {
				bonusStartTimer = 0;
				stepperSteps = 0;
				GameControllerScript.gameState = "Bonus";
			}
			if (bonus1 == true) {
			flashBonus1Fruits = true;
		} else if (bonus2 == true) {
				flashBonus2Fruits = true;
		}
		}
		//Game over
		if (GameControllerScript.gameState == "GameOver") {
			// This runs every frame in GameOver. Mode 1 resets the bank to 0 and plays to 20. Mode
			// 2 blocks starting while money remains, and resets plays once the bank is empty. All
			// three trails are cleared each frame.
			if (GameControllerScript.gameModeInt == 1) {
				GameControllerScript.bank = 0;
				GameControllerScript.plays = 20;
			}
			if (GameControllerScript.gameModeInt == 2 && GameControllerScript.bank > 0) {
				canStart = false;
			}
			if (GameControllerScript.gameModeInt == 2 && GameControllerScript.bank == 0) {
				GameControllerScript.bank = 0;
				GameControllerScript.plays = 20;
			}
			GameControllerScript.trail1 = 0;
			GameControllerScript.trail2 = 0;
			GameControllerScript.trail3 = 0;
			CheckTrailLights ();
		}
		//Jackpot
		if (GameControllerScript.gameState == "JackpotAnim") {
			// The jackpot animation advances first. When GameControllerScript.jackpotAnimTimer
			// reaches 0.25, every lamp, button and trail image goes dark. Below 0.25 they are all
			// lit, so the whole cabinet flashes.
			JackpotNudgeAnimation ();
			
			if (GameControllerScript.jackpotAnimTimer >= 0.25f) {
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		startButton.image.color = redDark;
		autoNudgeButton.image.color = redDark;
		addPlaysButton.image.color = redDarkish;
		optionsButton.image.color = redDarkish;
		hiButton.image.color = redDark;
		loButton.image.color = redDark;
		lcdText.text = "JACKPOT!" ;
		for (int i = 0; i < 5; i++) {
			nudgesImage[i].color = redDark;
		}
		for (int i = 0; i < 11; i++) {
			featureTrail[i].color = redDark;
		}
		for (int i = 0; i < 13; i++) {
			cashTrailImage[i].color = redDark;
		}
		// Image 0 of the cash trail is hidden by transparency rather than coloured, matching how
		// the cash trail blocks below treat it.
		cashTrailImage[0].SetTransparency(0);
		nudgesTitleImage.color = redDark;
		trailHeldText.color = alphaFull;
		FruitsCashTrail();
 			} else {
		hold1Button.image.color = redLight;
		hold2Button.image.color = redLight;
		hold3Button.image.color = redLight;
		collectButton.image.color = redLight;
		startButton.image.color = redLight;
		autoNudgeButton.image.color = redLight;
		addPlaysButton.image.color = redLight;
		optionsButton.image.color = redLight;
		hiButton.image.color = redLight;
		loButton.image.color = redLight;
		lcdText.text = "JACKPOT!           JACKPOT!" ;
		for (int i = 0; i < 5; i++) {
			nudgesImage[i].color = redLight;
		}
		for (int i = 0; i < 11; i++) {
			featureTrail[i].color = redLight;
		}
		for (int i = 0; i < 13; i++) {
			cashTrailImage[i].color = redLight;
		}
		cashTrailImage[0].SetTransparency(1);
		nudgesTitleImage.color = redLight;
		trailHeldText.color = redLight;
		FruitsWhite();
			}
		}
		//Spin Reels for feature start
			if (GameControllerScript.gameState == "SpinAWinStart") {
			// Each feature state calls its method once per frame for as long as the state lasts.
			SpinAWinStart ();
		}
		if (GameControllerScript.gameState == "SpinAWin") {
			SpinAWinv2 ();
		}
		//Pick A Win
		if (GameControllerScript.gameState == "PickAWinStart") {
		PickAWinStart();
		lcdText.text = "COLLECT OR SPIN AGAIN";
		}
		if (GameControllerScript.gameState == "PickAWin") {
			PickAWinSpin();
				}
		if (GameControllerScript.gameState == "PickAWinChoose") {
					// The start and collect buttons blink together, showing the two choices.
					if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
				collectButton.image.color = redDark;
				} else {
				startButton.image.color = redLight;
				collectButton.image.color = redLight;
				}
		}
		//Flash Cash Trail
			if (GameControllerScript.gameState == "CashFlash") {
			CashFlash ();
		}
		//Stoppa Fruit Trail
		if (GameControllerScript.gameState == "StoppaFruit") {
			// StoppaFruit runs every frame, and the start button blinks as the stop control.
			StoppaFruit();
					if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
				} else {
				startButton.image.color = redLight;
				}
			}
	//Win Series
			if (GameControllerScript.gameState == "WinSeriesStart") {
			WinSeriesStart ();
		}
		if (GameControllerScript.gameState == "WinSeries") {
			WinSeriesv2 ();
				}
		if (GameControllerScript.gameState == "WinSeriesWinnings") {
			WinSeriesWinnings();
				}
		if (GameControllerScript.gameState == "WinSeriesWinPause") {
			WinSeriesWinPause();
				}
		//Win Spins
				if (GameControllerScript.gameState == "WinSpinsStart") {
			WinSpinsStart ();
		}
		if (GameControllerScript.gameState == "WinSpins") {
			WinSpins ();
				}
		if (GameControllerScript.gameState == "WinSpinsWinnings") {
			WinSpinsWinnings();
				}
		if (GameControllerScript.gameState == "WinSpinsWinPause") {
			WinSpinsWinPause();
				}
		if (GameControllerScript.gameState == "JackpotRepeat" || GameControllerScript.gameState == "CashRepeat") {
				// Only the jackpot and cash repeat states use Repeater here. The other repeat
				// states are not handled in this Update.
				Repeater();
				}
		//Go to Big Shot
		if (GameControllerScript.gameState == "Go to Big Shot") {
			// This counts frames, not time. Starting from 0, BigShot begins on the eleventh frame,
			// so the delay depends on frame rate.
			bigShotStartTimer ++;
			if (bigShotStartTimer > 10) {
				GameControllerScript.gameState = "BigShot";
			}
		}

		//Flashing controller
		flashTimer +=Time.deltaTime * 50;
		if (flashTimer >= flashTimerMax) {
			flashTimer = 0;
		}
		fastFlashTimer += Time.deltaTime * 5;
		if (fastFlashTimer >= 1) {
			fastFlashTimer = 0;
		}
		slowFlashTimer +=Time.deltaTime;
		if (slowFlashTimer >= slowFlashTimerMax) {
			slowFlashTimer = 0;
		}
		//Bonus
		if (GameControllerScript.gameState == "Bonus") {
			// The bonus picker moves one entry every frame through 0 to 5, so the bonus chosen is
			// whichever value was current when the state changed. bonusArray must hold at least
			// six entries.
			bonusType ++;
			if (bonusType > 5) {
				bonusType = 0;
			}
			if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
				} else {
				startButton.image.color = redLight;
				}
			lcdText.text = bonusArray[bonusType];
		}
		//Big Shot
		if (GameControllerScript.gameState == "BigShot") {
			// In BigShot the LCD reads SKILL CHANCE while the start button blinks as the stop
			// control.
			lcdText.text = "SKILL CHANCE";
				if (flashTimer < flashTimerMax / 2) {
				startButton.image.color = redDark;
				} else {
				startButton.image.color = redLight;
				}
			}
			//Add To Cash Bank
			if (GameControllerScript.gameState == "AddToCashBank") {
				// The trail controller's AddingToBank runs each frame while money moves into the
				// cash pot.
				trailController.AddingToBank ();
			}
			//Nudges lcd text
		if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "Nudging1" || GameControllerScript.gameState == "Nudging2" || GameControllerScript.gameState == "Nudging3") {
			//If playing nudge timer
			if (trailController.nudgeTimerBool == true) {
			// While the nudge timer runs, only the label is shown. Otherwise CheckBestWin runs
			// every frame before the nudge count is shown.
			lcdText.text = "NUDGE TIMER: ";
			} else {
			CheckBestWin();
			lcdText.text = "NUDGES: " + GameControllerScript.nudges;
			}
		}
		//Reels spinning
		if (GameControllerScript.gameState == "Spinning") {
		// While cashBankBool is set the spin is diverted: 0.2 is queued on the trail controller,
		// the state becomes AddToCashBank, and the reels do not move this frame.
		SpinningHiLo();
		if (cashBankBool) {
			lcdText.text = "ADDING TO CASH POT";
				cashBankBool = false;
				trailController.addingToBank = 0.2f;
				GameControllerScript.gameState = "AddToCashBank";
		} else {
			//Animate Reel Highlight
			for (int i = 0; i < 9; i++) {
				reelHighlight [i].color = alphaFull;
			}
			// Each reel moves one step per frame until its counter reaches its spin length. A held
			// reel jumps straight to its length and so never moves.
			if (currentSpin1 < spinLength1) {
				//If reel 1 not on hold then move reel
				if (hold1 == false) {
					MoveReel1 ();
					currentSpin1++;
				} else {
					currentSpin1 = spinLength1;
				}
			}
			//Stop Reel 1
			if (currentSpin1 == spinLength1 && reel1End <= 1 && hold1 == false) {
				reel1End = 2;
				//Check Fruit
				UpdateTempReelPositions ();
				//If a win flash icon
				if (reel1Array [tempReel1Pos, 1] == 1) {
					flashReelTimerLength = 0.6f;
					flashIconReel1bool = true;
				}
					SoundEffectsHelper.Instance.ReelSound();
				//Get nudge positions
				for (int i = 0; i < 26; i++) {
					nudgePos1 = reel1[i].transform.position;
					nudgeOrigPos1[i] = nudgePos1.y;
				}
				InitialiseBounceReel1 ();
			}
			//Animate Reel 2
			if (currentSpin2 < spinLength2) {
				//If reel 2 not on hold then move reel
				if (hold2 == false) {
					MoveReel2 ();
					currentSpin2++;
				} else {
					currentSpin2 = spinLength2;
				}
			}
			//Stop Reel 2
			if (currentSpin2 == spinLength2 && reel2End <= 1 && hold2 == false) {
				// Reel 2 stops the same way, with its own end flag, icon flash, nudge positions
				// and bounce.
				reel2End = 2;
				//Check Fruit
				UpdateTempReelPositions ();
				//If a win flash icon
				if (reel2Array [tempReel2Pos, 1] == 1) {
					flashReelTimerLength = 0.6f;
					flashIconReel2bool = true;
				}
					SoundEffectsHelper.Instance.ReelSound();
				//Get nudge positions
				for (int i = 0; i < 26; i++) {
					nudgePos2 = reel2[i].transform.position;
					nudgeOrigPos2[i] = nudgePos2.y;
				}
				InitialiseBounceReel2 ();
			}
			//Animate Reel 3
			if (currentSpin3 < spinLength3) {
				//If reel 3 not on hold then move reel
				if (hold3 == false) {
					MoveReel3 ();
					currentSpin3++;
				} else {
					currentSpin3 = spinLength3;
				}
			}

			//Stop Reel 3
			if (currentSpin3 == spinLength3 && reel3End <= 1 && hold3 == false) {
				// Reel 3 stops the same way as the first two.
				reel3End = 2;
				//Check Fruit
				UpdateTempReelPositions ();
				//If a win flash icon
				if (reel3Array [tempReel3Pos, 1] == 1) {
					flashReelTimerLength = 0.6f;
					flashIconReel3bool = true;
				}
					SoundEffectsHelper.Instance.ReelSound();
				//Get nudge positions
				for (int i = 0; i < 26; i++) {
					nudgePos3 = reel3[i].transform.position;
					nudgeOrigPos3[i] = nudgePos3.y;
				}
				InitialiseBounceReel3 ();
			}

			//Check Win
			if (currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3) {
				// When all three counters reach their lengths the state is set to Idle and the end
				// flags are cleared. Only then does CheckWinAfterSpin run, so any state it sets
				// replaces Idle.
				GameControllerScript.gameState = "Idle";
				//Change boolean checks for reel stop
				reel1End = 0;
				reel2End = 0;
				reel3End = 0;
				CheckWinAfterSpin ();
			}
		}
	}	
	if (reelSpinForFeatureStart) {
		// In the first phase each reel is moved inside a while loop within one frame until its
		// position equals spinAWinReelPos. The loops end only when MoveReel brings the position to
		// that value. After that, all three reels are set to auto-nudge downward.
		if (spinAWinStarted == true) {
			//Animate reel
			while (reel1Position != spinAWinReelPos) {
					MoveReel1 ();
				}
			 while (reel2Position != spinAWinReelPos) {
				 MoveReel2 ();
			 }
			 while (reel3Position != spinAWinReelPos) {
				 MoveReel3 ();
			 }
			 if (reel1Position == spinAWinReelPos && reel2Position == spinAWinReelPos && reel3Position == spinAWinReelPos) {
				 spinAWinStarted = false;
				autoNudgingDown1 = true;
			 	autoNudgingDown2 = true;
			 	autoNudgingDown3 = true;
				autoNudge1Bool = true;
			 	autoNudge2Bool = true;
			 	autoNudge3Bool = true;
			 }
		} else {
			// In the second phase each reel still flagged makes one move per frame while its
			// counter grows by 5 up to nudgeLength. With nudgeLength at 10, for example, that is
			// two moves. Unflagged reels are set straight to nudgeLength.
			spinAWinTimer +=  0.5f;
			// nudge down and up by 5
			if (autoNudge1Bool) {
			if (currentSpin1 < nudgeLength) {
				if (autoNudgingDown1) {
					MoveReel1 ();
				} else {
					MoveReel1Up ();
				}
				currentSpin1 += 5;
			}
			} else {
				currentSpin1 = nudgeLength;
			}
			if (autoNudge2Bool) {
					if (currentSpin2 < nudgeLength) {
				if (autoNudgingDown2) {
					MoveReel2 ();
				} else {
					MoveReel2Up ();
				}
				currentSpin2 += 5;
			}
			} else {
				currentSpin2 = nudgeLength;
			}
			if (autoNudge3Bool) {
				if (currentSpin3 < nudgeLength) {
				if (autoNudgingDown3) {
					MoveReel3 ();
				} else {
					MoveReel3Up ();
				}
				currentSpin3 += 5;
				}
			} else {
				currentSpin3 = nudgeLength;
			}
			
			// When all three counters reach nudgeLength, only reel 1's position is compared with
			// the target. A match ends the feature-start spin, and otherwise the counters reset
			// for another pass.
			if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength) {
				UpdateTempReelPositions ();
				if (reel1Position == spinAWinReelPos) {
				autoNudge1Bool = false;
			 	autoNudge2Bool = false;
			 	autoNudge3Bool = false;
					reelSpinForFeatureStart = false;
				} else {
					currentSpin1 = 0;
					currentSpin2 = 0;
					currentSpin3 = 0;
				}
			}
		}
	}
	
	//Check bounce outside of reel spin etc
	if (bounceReel1bool == true) {
		// Bounces run whenever their flags are set, in any state, so a bounce started at reel stop
		// finishes after the state has moved on.
		BounceReel1 ();
	}
	if (bounceReel2bool == true) {
		BounceReel2 ();
	}
	if (bounceReel3bool == true) {
		BounceReel3 ();
	}
		//Bonus Stepper Play
		if (GameControllerScript.gameState == "Stepper") {
		// Every 1 s a step starts. Each reel makes nudgeLength single moves, one per frame, in the
		// nudgingDown direction. When all three finish, a step is used up and trails and wins are
		// checked. Between steps the counters are held at 0.
		lcdText.text = "STEPPER STEPS: " + stepperSteps;
		stepperTimer += Time.deltaTime;
			if (stepperTimer >= 1) {
				checkedForBonus = false;
				stepperTimer = 0;
				stepperRun = true;

			}
			if (stepperRun == true) {	
				if (currentSpin1 < nudgeLength) {
					if (nudgingDown == true) {
						MoveReel1 ();
					} else {
						MoveReel1Up ();
					}
					currentSpin1 ++;
				} 
				if (currentSpin2 < nudgeLength) {
					if (nudgingDown == true) {
						MoveReel2 ();
					} else {
						MoveReel2Up ();
					}
					currentSpin2 ++;
				} 
				if (currentSpin3 < nudgeLength) {
					if (nudgingDown == true) {
						MoveReel3 ();
					} else {
						MoveReel3Up ();
					}
					currentSpin3 ++;
				} 
			if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength) {
					stepperSteps--;
						lcdText.text = "STEPPER STEPS: " + stepperSteps;
						stepperRun = false;
						CheckTrails ();
						CheckWin ();
					}
				} else {
					currentSpin1 = 0;
					currentSpin2 = 0;
					currentSpin3 = 0;				
					}
				}
		//Super Hold
		if (GameControllerScript.gameState == "SuperHold") {
			// Each reel moves back and forth between superHoldPos 3 and -1. At 3 it starts moving
			// down, lowering the position, and at -1 it turns upward. One position step is
			// nudgeLength single moves. Reels marked superHoldHold stay still.
			spinSpeed = 10;
			if (superHoldPos1 == 3) {
				superHoldNudgeDown1 = true;
			}
			if (superHoldPos2 == 3) {
				superHoldNudgeDown2 = true;
			}
			if (superHoldPos3 == 3) {
				superHoldNudgeDown3 = true;
			}
			if (superHoldPos1 == -1) {
				superHoldNudgeDown1 = false;
			}
			if (superHoldPos2 == -1) {
				superHoldNudgeDown2 = false;
			}
			if (superHoldPos3 == -1) {
				superHoldNudgeDown3 = false;
			}
			//Do hold if not paused
			if (superHoldPauseBool == false) {
			if (superHoldNudgeDown1 == true && superHoldHold1 == false) {
				if (currentSpin1 < nudgeLength) {
					MoveReel1 ();
					currentSpin1++;
				} else {
				 superHoldPos1 --;
				currentSpin1 = 0;
				}
			}
			if (superHoldNudgeDown1 == false && superHoldHold1 == false) {
				if (currentSpin1 < nudgeLength) {
					MoveReel1Up ();
					currentSpin1++;
				} else {
				 superHoldPos1 ++;
				currentSpin1 = 0;
				}
			}
			if (superHoldNudgeDown2 == true && superHoldHold2 == false) {
				if (currentSpin2 < nudgeLength) {
					MoveReel2 ();
					currentSpin2++;
				} else {
				 superHoldPos2 --;
				currentSpin2 = 0;
				}
			}
			if (superHoldNudgeDown2 == false && superHoldHold2 == false) {
				if (currentSpin2 < nudgeLength) {
					MoveReel2Up ();
					currentSpin2++;
				} else {
				 superHoldPos2 ++;
				currentSpin2 = 0;
				}
			}
			if (superHoldNudgeDown3 == true && superHoldHold3 == false) {
				if (currentSpin3 < nudgeLength) {
					MoveReel3 ();
					currentSpin3++;
				} else {
				 superHoldPos3 --;
				currentSpin3 = 0;
				}
			}
			if (superHoldNudgeDown3 == false && superHoldHold3 == false) {
				if (currentSpin3 < nudgeLength) {
					MoveReel3Up ();
					currentSpin3++;
				} else {
				 superHoldPos3 ++;
				currentSpin3 = 0;
				}
			}
		}
			// With every counter at 0, between steps, the reels pause for 1 s. The pick sound
			// plays once as the pause begins, unless all three reels are held.
			if (currentSpin1 == 0 && currentSpin2 == 0 && currentSpin3 == 0) {
				if (superHoldPauseBool == false && !(superHoldHold1 == true && superHoldHold2 == true && superHoldHold3 == true)) {
				SoundEffectsHelper.Instance.PickSound();
				}
				superHoldPauseBool = true;
				superHoldTimer +=Time.deltaTime;
				if (superHoldTimer > 1) {
					superHoldTimer = 0;
					superHoldPauseBool = false;
				}
			}
	}
		//Reel Skill v2
		if (GameControllerScript.gameState == "ReelSkillv2Start") {
			// Reel 1 moves once every 0.01 s. The counter is zeroed after each move, so every tick
			// makes one move. Once reelSkillStopped is set, the next stage starts with the move
			// count cleared.
			lcdText.text = "STOP THE FIRST REEL";
			reelSkillTimer +=Time.deltaTime * 100;
			if (reelSkillStopped == true) {
				reelSkillStarted = true;
				reelSkillStopped = false;
				reelSkillCount = 0;
				GameControllerScript.gameState = "ReelSkillv2";
			} else {
				if (reelSkillTimer > 1) {
				reelSkillTimer = 0;
					if (currentSpin1 < nudgeLength) {
						MoveReel1 ();
						currentSpin1++;
					}
					currentSpin1 = 0;
				}
			}
		}
		//Reel Skill v2 starting
		if (GameControllerScript.gameState == "ReelSkillv2") {
			lcdText.text = "STOP THE REELS TO WIN";
			// The first frame moves reels 2 and 3 to position 16 within that frame. After that
			// both move once every 1/6 s, with reel 2's moves counted, until stop returns the game
			// to idle and scores the result through CheckWinFromFeature.
			if (reelSkillStarted ==  true) {
			 while (reel2Position != 16) {
				 MoveReel2 ();
			 }

			 while (reel3Position != 16) {
				 MoveReel3 ();
			 }
			if (reel2Position == 16 && reel3Position == 16) {
				 reelSkillStarted = false;
			}
			} else {
			reelSkillTimer +=Time.deltaTime * 6;
			//Check for stop pressed
			if (reelSkillStopped == true) {
				GoToIdleNoHoldNudges ();
				CheckWinFromFeature ();
				}				
				else if (reelSkillTimer > 1) {
				if (currentSpin2 < nudgeLength) {
					MoveReel2 ();
					reelSkillCount++;
					currentSpin2++;
					}
				currentSpin2 = 0;
					if (currentSpin3 < nudgeLength) {
						MoveReel3 ();							
						currentSpin3++;
					}
				currentSpin3 = 0;
							reelSkillTimer = 0;
						}
		}
		}
		//Reel Skill
		if (GameControllerScript.gameState == "ReelSkill") {
			// All three reels are first moved to position 16, and then move once every 1/16 s. A
			// stop counts only when reelSkillCount is even. On an odd count the reels keep moving
			// for one more tick, which makes the count even.
			if (reelSkillStarted ==  true) {
			 while (reel1Position != 16) {
				 MoveReel1 ();
			 }
			 while (reel2Position != 16) {
				 MoveReel2 ();
			 }
			 while (reel3Position != 16) {
				 MoveReel3 ();
			 }
			if (reel1Position == 16 && reel2Position == 16 && reel3Position == 16) {
				 reelSkillStarted = false;
			}
			} else {
			reelSkillTimer +=Time.deltaTime * 16;
			//Check for stop pressed
			if (reelSkillStopped == true && reelSkillCount % 2 == 0) {
				GoToIdleNoHoldNudges ();
				CheckWin ();
				}				
				else if (reelSkillTimer > 1) {
				if (currentSpin1 < nudgeLength) {
					MoveReel1 ();

					currentSpin1++;
				}
				currentSpin1 = 0;
				if (currentSpin2 < nudgeLength) {
					MoveReel2 ();
					reelSkillCount++;
					currentSpin2++;
					}
				currentSpin2 = 0;
					if (currentSpin3 < nudgeLength) {
						MoveReel3 ();							
						currentSpin3++;
					}
				currentSpin3 = 0;
							reelSkillTimer = 0;
						}
		}
		}

		if (GameControllerScript.gameState == "Nudging1") {
			// Reel 1 makes nudgeLength single moves, one per frame. If no nudges remain, the game
			// returns to idle and the nudge music stops; otherwise the state goes back to Nudges.
			// The win checks run after that state change, so any state they set takes over.
			if (currentSpin1 < nudgeLength) {
				if (nudgingDown == true) {
					MoveReel1 ();
				} else {
					MoveReel1Up ();
				}
				currentSpin1 ++;
			} else {
				if (GameControllerScript.nudges <= 0) {
					GoToIdleNoHoldNudges ();
					SoundEffectsHelper.Instance.StopNudgesMusic();
				} else {
					CheckBestWin ();
					GameControllerScript.gameState = "Nudges";
				}
				// Nudges from the nudge timer or from a feature are scored with
				// CheckWinFromFeature. Normal nudges check the trail, the win and the auto win.
				if (trailController.nudgeTimerBool == true || nudgesFromFeature == true) {
					CheckWinFromFeature ();
				}	else {
				CheckTrail1 ();
				CheckWin();
				autoWinAfterNudgesCheck ();
				CheckBestWin ();
					}
			}
		}
		if (GameControllerScript.gameState == "Nudging2") {
			// Reel 2 nudges the same way, checking its own trail with CheckTrail2.
			if (currentSpin2 < nudgeLength) {
				if (nudgingDown == true) {
					MoveReel2 ();
				} else {
					MoveReel2Up ();
				}
				currentSpin2 ++;
			} else {
				if (GameControllerScript.nudges <= 0) {
					GoToIdleNoHoldNudges ();
					SoundEffectsHelper.Instance.StopNudgesMusic();
				} else {
					CheckBestWin ();
					GameControllerScript.gameState = "Nudges";
				}
				if (trailController.nudgeTimerBool == true || nudgesFromFeature == true) {
					CheckWinFromFeature ();
				}	else {
				CheckTrail2 ();
				CheckWin();
				autoWinAfterNudgesCheck ();
				CheckBestWin ();
					}
			}
		}
		if (GameControllerScript.gameState == "Nudging3") {
			// Reel 3 nudges the same way, checking its own trail with CheckTrail3.
			if (currentSpin3 < nudgeLength) {
				if (nudgingDown == true) {
					MoveReel3 ();
				} else {
					MoveReel3Up ();
				}
				currentSpin3 ++;
			} else {
				if (GameControllerScript.nudges <= 0) {
					GoToIdleNoHoldNudges ();
					SoundEffectsHelper.Instance.StopNudgesMusic();
				} else {
					CheckBestWin ();
					GameControllerScript.gameState = "Nudges";
				}
				if (trailController.nudgeTimerBool == true || nudgesFromFeature == true) {
					CheckWinFromFeature ();
				}	else {
				CheckTrail3 ();
				CheckWin();
				autoWinAfterNudgesCheck ();
				CheckBestWin ();
					}
			}
		}
		//Show ad and set idle button states
		if (GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "StartScreen") {
			// An ad shows once the counter passes 100, in every state where START spins. The game
			// is saved first, so progress is stored before the ad runs.
			if (gameController.showAdCounter > 100) {
				gameController.showAdCounter = 0;
				gameController.SaveGame ();
				unityAdsObject.ShowAd ();
			}
			// In Idle the collect and hold buttons are dark.
			if (GameControllerScript.gameState == "Idle") {
				collectButton.image.color = redDark;
				hold1Button.image.color = redDark;
				hold2Button.image.color = redDark;
				hold3Button.image.color = redDark;
			//Add time
			if (idleStartTimer < 3) {
					// The counter stops at 3, so the start prompt is written once, after 3 s of
					// idling.
					idleStartTimer += Time.deltaTime;
					if (idleStartTimer >= 3) {
					lcdText.text = "PRESS START TO SPIN REELS";
					}
				}
			}
		}

			
			if (GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "SuperHold") {
				// The hold and collect buttons blink together. Then any held reel's button is set
				// back to lit, so held reels show steady light over the blink.
				if (flashTimer < flashTimerMax / 2) {
				hold1Button.image.color = redDark;
				hold2Button.image.color = redDark;
				hold3Button.image.color = redDark;
				collectButton.image.color = redDark;
				} else {
				hold1Button.image.color = redLight;
				hold2Button.image.color = redLight;
				hold3Button.image.color = redLight;
				collectButton.image.color = redLight;
				}
				if (hold1 == true || superHoldHold1 == true) {
				hold1Button.image.color = redLight;
				}
				if (hold2 == true || superHoldHold2 == true) {
					hold2Button.image.color = redLight;
				}
				if (hold3 == true || superHoldHold3 == true) {
					hold3Button.image.color = redLight;
				}
		}
		//Flash Gamble/Collect button
		if (GameControllerScript.gameState == "CashTrail" || GameControllerScript.gameState == "CashTrailHiLo" || GameControllerScript.gameState == "TwoWayNudgesGamble" || GameControllerScript.gameState == "TakeCashOrSuperCash" || GameControllerScript.gameState == "TakeFeatureOrSuperFeature" || GameControllerScript.gameState == "CashShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "CashGambler") {
				// In the gamble and collect states the collect button blinks on the shared
				// flashTimer cycle.
				if (flashTimer < flashTimerMax / 2) {
				collectButton.image.color = redDark;
				} else {
				collectButton.image.color = redLight;
				}
			}
		//Flash Hold Controller 
		if (GameControllerScript.gameState == "Nudges" || GameControllerScript.gameState == "HiddenCash" || GameControllerScript.gameState == "SkillShotChoose") {
				// In the Nudges, HiddenCash and SkillShotChoose states the three hold buttons
				// blink together on flashTimer.
				if (flashTimer < flashTimerMax / 2) {
				hold1Button.image.color = redDark;
				hold2Button.image.color = redDark;
				hold3Button.image.color = redDark;			
			
				} else {
				hold1Button.image.color = redLight;
				hold2Button.image.color = redLight;
				hold3Button.image.color = redLight;				

			
			}	
		}


		//Trail Stoppa
		if (GameControllerScript.gameState == "TrailStoppa") {
			TrailStoppa();
		}
		if (GameControllerScript.gameState == "AddToTrailStoppa") {
			AddToTrailStoppa();
		}
		
		//Cash Trail
		if (GameControllerScript.gameState == "CashTrail") {
			// The display alternates every cashTrailGambleSpeed half-seconds between the win
			// target and the loss target, with the current position in blue. The win target is
			// cashTrail + 1, so cashTrail must be at most 11.
			FruitsCashTrail();
			startButtonText.text = "GAMBLE";
			cashTrailTimer +=Time.deltaTime * 2;
			GetCashTrailGambleSpeed();
			if (cashTrailTimer > cashTrailGambleSpeed) {
				cashTrailTimer = 0;
				if (cashTrailWinBool) {
					cashTrailWinBool = false;
				} else {
					cashTrailWinBool = true;
				}
				for (int i = 0; i < 13; i++) {
					cashTrailImage[i].color = redDark;
				}
				cashTrailImage[0].SetTransparency(0);
				cashTrailImage[cashTrail].color = blueLight;
				if (cashTrailWinBool) {
					cashTrailImage[cashTrail + 1].color = redLight;
				} else {
					// The loss targets are 11 and 10 to 7, 9 to 6, 8 to 5, 7 and 6 to 4, and
					// positions 1 to 5 drop one place. At 0 the loss shown is image 0, made
					// visible by transparency.
					if (cashTrail == 11) {
						cashTrailImage[7].color = redLight;
						}
					if (cashTrail == 10) {
						cashTrailImage[7].color = redLight;
						}
					if (cashTrail == 9) {
						cashTrailImage[6].color = redLight;
						}
					if (cashTrail == 8) {
						cashTrailImage[5].color = redLight;
						}
					if (cashTrail == 7) {
						cashTrailImage[4].color = redLight;
						}
					if (cashTrail == 6) {
						cashTrailImage[4].color = redLight;
						}
					if (cashTrail <= 5 && cashTrail > 0) {
						cashTrailImage[cashTrail - 1].color = redLight;
					}
					if (cashTrail == 0) {
					cashTrailImage[0].SetTransparency(1);
					}
				}
			}	
		}
		//Cash trail Hi Lo
		if (GameControllerScript.gameState == "CashTrailHiLo") {
			// This runs on a 2 s cycle. At 1 s HI lights unless hiLoNumber is 12, and the next
			// cash image and the current fruit dim. At 2 s LO lights unless hiLoNumber is 1, the
			// exchange hint appears if exchangeActive, and the images return to full.
			hold2ButtonText.text = "HI";
			hold3ButtonText.text = "LO";
			cashTrailTimer += Time.deltaTime;
			if (cashTrailTimer > 1) {
				//Light up hi button
				if (hiLoNumber != 12) {
				hold2Button.image.color = redLight;
				hiButton.image.color = redLight;
				} else {
				hold2Button.image.color = redDark;
				hiButton.image.color = redDark;
				}
				loButton.image.color = redDark;
				hold1Button.image.color = redDark;
				hold3Button.image.color = redDark;
				lcdText.text = "COLLECT OR GAMBLE";
				loseText.color = black;
			cashTrailImage[cashTrailTemp + 1].color = redDark;
			//Show fruit hi bet on
			if (cashTrail == 1) {
				lemon1.SetTransparency(0.2f);
				lemon2.SetTransparency(0.2f);
				lemon3.SetTransparency(0.2f);
			}
			if (cashTrail == 2) {
				orange1.SetTransparency(0.2f);
				orange2.SetTransparency(0.2f);
				orange3.SetTransparency(0.2f);
			}
			if (cashTrail == 3) {
				plum1.SetTransparency(0.2f);
				plum2.SetTransparency(0.2f);
				plum3.SetTransparency(0.2f);
			}
			if (cashTrail == 4) {
				waterMelon1.SetTransparency(0.2f);
				waterMelon2.SetTransparency(0.2f);
				waterMelon3.SetTransparency(0.2f);
			}
			if (cashTrail == 5) {
				bell1.SetTransparency(0.2f);
				bell2.SetTransparency(0.2f);
				bell3.SetTransparency(0.2f);
			}
			if (cashTrail == 6) {
				seven1.SetTransparency(0.2f);
				seven2.SetTransparency(0.2f);
				seven3.SetTransparency(0.2f);
			}
			if (cashTrail == 7) {
				clover1.SetTransparency(0.2f);
				clover2.SetTransparency(0.2f);
				clover3.SetTransparency(0.2f);
			}
			if (cashTrail == 8) {
				bar1.SetTransparency(0.2f);
				bar2.SetTransparency(0.2f);
				bar3.SetTransparency(0.2f);
			}
			if (cashTrail == 9) {
				diamond1.SetTransparency(0.2f);
				diamond2.SetTransparency(0.2f);
				diamond3.SetTransparency(0.2f);
			}
			}
			if (cashTrailTimer > 2) {
				//Light up lo button
				if (hiLoNumber != 1) {
				hold3Button.image.color = redLight;
				loButton.image.color = redLight;
				} else {
				hold3Button.image.color = redDark;
				loButton.image.color = redDark;
				}
				hiButton.image.color = redDark;
				hold1Button.image.color = redDark;
				hold2Button.image.color = redDark;
				if (exchangeActive) {
				lcdText.text = "OR EXCHANGE FOR FEATURE";
				}
				cashTrailTimer = 0;
			loseText.color = alphaFull;
			cashTrailImage[cashTrailTemp + 1].color = redLight;
			//Show fruit hi bet off
			if (cashTrail == 1) {
				lemon1.SetTransparency(1);
				lemon2.SetTransparency(1);
				lemon3.SetTransparency(1);
			}
			if (cashTrail == 2) {
				orange1.SetTransparency(1);
				orange2.SetTransparency(1);
				orange3.SetTransparency(1);
			}
			if (cashTrail == 3) {
				plum1.SetTransparency(1);
				plum2.SetTransparency(1);
				plum3.SetTransparency(1);
			}
			if (cashTrail == 4) {
				waterMelon1.SetTransparency(1);
				waterMelon2.SetTransparency(1);
				waterMelon3.SetTransparency(1);
			}
			if (cashTrail == 5) {
				bell1.SetTransparency(1);
				bell2.SetTransparency(1);
				bell3.SetTransparency(1);
			}
			if (cashTrail == 6) {
				seven1.SetTransparency(1);
				seven2.SetTransparency(1);
				seven3.SetTransparency(1);
			}
			if (cashTrail == 7) {
				clover1.SetTransparency(1);
				clover2.SetTransparency(1);
				clover3.SetTransparency(1);
			}
			if (cashTrail == 8) {
				bar1.SetTransparency(1);
				bar2.SetTransparency(1);
				bar3.SetTransparency(1);
			}
			if (cashTrail == 9) {
				diamond1.SetTransparency(1);
				diamond2.SetTransparency(1);
				diamond3.SetTransparency(1);
			}
			}	 
		}
	
		//Cash trail gamble start
		if (GameControllerScript.gameState == "CashTrailHiLoStart") {
			// This one-frame setup clears the feature trail and both bonus fruit sets, darkens all
			// 13 cash images and lights the image at cashTrail - 1. For example, at cashTrail 4
			// image 3 lights, and the hi-lo cycle then blinks image 4. cashTrail must be at least
			// 1.
			GameControllerScript.trail1 = 0;
			ClearFruitBonus1 ();
			ClearFruitBonus2 ();
			hold2ButtonText.text = "HI";
			hold3ButtonText.text = "LO";
			for (int i = 0; i < 13; i++) {
			cashTrailImage[i].color = redDark;
			}
			cashTrailTemp = cashTrail;
			cashTrailTemp = cashTrailTemp - 1;
			cashTrailImage[cashTrailTemp].color = redLight;
			FruitsCashTrail();
			GameControllerScript.gameState = "CashTrailHiLo";
		}
		//Hi Lo Reel Spin
		if (GameControllerScript.gameState == "HiLoSpinningReel") {
			hold2ButtonText.text = "HI";
			hold3ButtonText.text = "LO";
			// The hi-lo number spins for spinLengthHiLo frames, one change per frame.
			if (currentSpinHiLo < spinLengthHiLo) {
				SpinningHiLo();
				currentSpinHiLo ++;
			}
			//Stop Reel
			if (currentSpinHiLo == spinLengthHiLo) {
				// The roll, 1 to 100, decides whether a win is allowed, and higher tests override
				// lower ones. cashTrail below 4 allows any win. Positions 4 and 5 need a roll
				// above 60 (40%), 6 above 70 (30%), 7 above 80 (20%), and 8 or more above 95 (5%).
				cashTrailHiLoRandom = UnityEngine.Random.Range(1,101);
				if (cashTrail >= 0) {
					cashTrailHiLoWinBool = true;
				}
				if (cashTrail >= 4) {
					if (cashTrailHiLoRandom > 60) {
						cashTrailHiLoWinBool = true;
					} else {
						cashTrailHiLoWinBool = false;
					}
				}
				if (cashTrail >= 6) {
					if (cashTrailHiLoRandom > 70) {
						cashTrailHiLoWinBool = true;
					} else {
						cashTrailHiLoWinBool = false;
					}
				}
				if (cashTrail >= 7) {
					if (cashTrailHiLoRandom > 80) {
						cashTrailHiLoWinBool = true;
					} else {
						cashTrailHiLoWinBool = false;
					}
				}
				if (cashTrail >= 8) {
					if (cashTrailHiLoRandom > 95) {
						cashTrailHiLoWinBool = true;
					} else {
						cashTrailHiLoWinBool = false;
					}
				}
				//Check Win
				//Check Gamble Hi
				if (gambleHi == true && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && cashTrailHiLoWinBool == false) {
				// When no win is allowed and the new number would win the guess, the number is
				// spun again; an equal number is also spun again. The counter stays at its length,
				// so a new roll and check follow on every frame until CheckHiLoWin runs.
				SpinningHiLo();
				//Check Gamble Lo
				} else if (gambleHi == false && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && cashTrailHiLoWinBool == false) {
				SpinningHiLo();
				//Check same number
				} else if (previousHiLoNumber == hiLoNumber) {
				SpinningHiLo();
				} else {
				CheckHiLoWin();
				}
			}
		}
		
		//Skill Cash start
		if (GameControllerScript.gameState == "SkillCash") {
			// Cash images 0 to 9 go dark except the target amount. The counter moves back and
			// forth between 1 and 9: above 9 it turns to 8 going down, below 1 to 2 going up. The
			// trail lamps light up to the counter's value.
			for (int i = 0; i < 10; i++) {
				cashTrailImage[i].color = redDark;
			}
			cashTrailImage[skillCashWinAmount].color = redLight;
			skillCashTimer +=Time.deltaTime * skillCashSpeed;
			if (skillCashTimer > skillCashTimerMax) {
				skillCashTimer = 0;
				if (skillCashMovingUp) {
					skillCashCount ++;
				}	else {
					skillCashCount --;
				}
				if (skillCashCount > 9) {
							skillCashCount = 8;
							skillCashMovingUp = false;
						}
				if (skillCashCount < 1) {
							skillCashCount = 2;
							skillCashMovingUp = true;
						}
			}
			
			for (int i = 0; i < 11; i++) {
				if (skillCashCount > i) {
					featureTrail[i].color = redLight;
				} else {
					featureTrail[i].color = redDark;
				}
			}
		}
	if (GameControllerScript.gameState == "SkillCashWinPause") {
		// After 1 s, a win amount of 9 starts the jackpot, and any other amount goes back to
		// SkillCash with the timer cleared.
		skillCashTimer +=Time.deltaTime;
			if (skillCashTimer > 1) {
				if (skillCashWinAmount == 9) {
				StartJackpot();	
				} else {
				skillCashTimer = 0;
				GameControllerScript.gameState = "SkillCash";
				}
			}
	}
				bool fire2 = Input.GetButtonDown("Fire2");
		if (fire2) {
		}
		
		bool fire3 = Input.GetButtonDown("Fire3");
		if (fire3) {

		}
		
	}
}
