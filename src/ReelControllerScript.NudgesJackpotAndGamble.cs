/*
 * Runs the nudge, hold, jackpot and hi-lo gamble stages of a three-reel machine by reading and
 * writing the shared string GameControllerScript.gameState, so most public methods act only in, or
 * move the game into, a named state. Reel symbols are read from reel1Array to reel3Array at the
 * tempReelNPos indices: column 0 holds a value compared across reels, and column 1 holds a number
 * where 1 triggers the fixed value 100. Auto nudging alternates between AutoNudgeCheck, which
 * stops each reel that has reached its target, and AutoNudge, which steps each reel still moving.
 * The cash trail counter cashTrail climbs on each correct hi-lo guess, resets on a wrong one and
 * starts the jackpot when it reaches 10.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour 
{
	//Winning amount based on the number of nudges
	public void autoWinAfterNudgesCheck()
	{
		// The flag is cleared first so that a check with no matching pair leaves it false. The
		// checks run in order and each later match overwrites the value, so a column-1 pair (value
		// 100) beats a column-0 pair. For example, column 0 showing 3,3,5 with column 1 showing
		// 1,0,1 first sets the value to 3, and the reel 1/3 column-1 pair then sets it to 100.
		autoWinAfterNudgesBool = false;
		if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0])
		{
			autoWinAfterNudgesValue = reel1Array[tempReel1Pos, 0];
			autoWinAfterNudgesBool = true;
		}
		if (reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			autoWinAfterNudgesValue = reel1Array[tempReel1Pos, 0];
			autoWinAfterNudgesBool = true;
		}
		if (reel2Array[tempReel2Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			autoWinAfterNudgesValue = reel2Array[tempReel2Pos, 0];
			autoWinAfterNudgesBool = true;
		}
		if (reel1Array[tempReel1Pos, 1] == 1 && reel2Array[tempReel2Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
			autoWinAfterNudgesBool = true;
		}
		if (reel1Array[tempReel1Pos, 1] == 1 && reel3Array[tempReel3Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
			autoWinAfterNudgesBool = true;
		}
		if (reel2Array[tempReel2Pos, 1] == 1 && reel3Array[tempReel3Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
			autoWinAfterNudgesBool = true;
		}
	}

	/// <summary>
	/// Uses the same matching and precedence as autoWinAfterNudgesCheck but never touches
	/// autoWinAfterNudgesBool, and if no pair matches, the previous autoWinAfterNudgesValue is
	/// kept.
	/// </summary>
	public void autoWinAfterNudgesCheckValue()
	{
		if (reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0])
		{
			autoWinAfterNudgesValue = reel1Array[tempReel1Pos, 0];
		}
		if (reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			autoWinAfterNudgesValue = reel1Array[tempReel1Pos, 0];
		}
		if (reel2Array[tempReel2Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			autoWinAfterNudgesValue = reel2Array[tempReel2Pos, 0];
		}
		if (reel1Array[tempReel1Pos, 1] == 1 && reel2Array[tempReel2Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
		}
		if (reel1Array[tempReel1Pos, 1] == 1 && reel3Array[tempReel3Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
		}
		if (reel2Array[tempReel2Pos, 1] == 1 && reel3Array[tempReel3Pos, 1] == 1)
		{
			autoWinAfterNudgesValue = 100;
		}
	}

    //Check 3 hold values
	public void Check3HoldsValues()
	{
		// Positions are refreshed first because every test below reads the arrays at tempReelNPos.
		// Only an exact pair of held reels (two held, one free) with matching column-0 values
		// counts, and holdsInARow picks which of the three slots gets the value. For example,
		// hold1 and hold2 with holdsInARow 2 and both reels showing 4 set holdingValue2 to 4.
		// Zero, one or three holds, or holdsInARow outside 1–3, change nothing.
		UpdateTempReelPositions();
		if (hold1 && hold2 && !hold3 && holdsInARow == 1 && reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0])
		{
			holdingValue1 = reel1Array[tempReel1Pos, 0];
		}
		if (hold1 && hold2 && !hold3 && holdsInARow == 2 && reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0])
		{
			holdingValue2 = reel1Array[tempReel1Pos, 0];
		}
		if (hold1 && hold2 && !hold3 && holdsInARow == 3 && reel1Array[tempReel1Pos, 0] == reel2Array[tempReel2Pos, 0])
		{
			holdingValue3 = reel1Array[tempReel1Pos, 0];
		}
		if (hold1 && !hold2 && hold3 && holdsInARow == 1 && reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue1 = reel1Array[tempReel1Pos, 0];
		}
		if (hold1 && !hold2 && hold3 && holdsInARow == 2 && reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue2 = reel1Array[tempReel1Pos, 0];
		}
		if (hold1 && !hold2 && hold3 && holdsInARow == 3 && reel1Array[tempReel1Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue3 = reel1Array[tempReel1Pos, 0];
		}
		if (!hold1 && hold2 && hold3 && holdsInARow == 1 && reel2Array[tempReel2Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue1 = reel2Array[tempReel2Pos, 0];
		}
		if (!hold1 && hold2 && hold3 && holdsInARow == 2 && reel2Array[tempReel2Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue2 = reel2Array[tempReel2Pos, 0];
		}
		if (!hold1 && hold2 && hold3 && holdsInARow == 3 && reel2Array[tempReel2Pos, 0] == reel3Array[tempReel3Pos, 0])
		{
			holdingValue3 = reel2Array[tempReel2Pos, 0];
		}
	}

	public void AddPlays()
	{
		// Coins are accepted only from these four states; in any other state the call does
		// nothing.
		if (GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "GameOver" || GameControllerScript.gameState == "StartScreen")
		{
			// canStart is raised only when coming back from GameOver with money still in the bank.
			if (GameControllerScript.bank > 0f && GameControllerScript.gameState == "GameOver")
			{
				canStart = true;
			}
			// The state before adding plays is saved so the AddingPlays stage has somewhere to
			// return to.
			GameControllerScript.previousGameState = GameControllerScript.gameState;
			// The count is set to 5 rather than added to, so repeated calls never queue more than
			// five.
			addingPlaysCount = 5;
			SoundEffectsHelper.Instance.InsertCoinSound();
			GameControllerScript.gameState = "AddingPlays";
			gameController.HideAddPlays();
		}
	}

	public void Clear3Holds()
	{
		// Resets the hold sequence counter together with every slot that Check3HoldsValues fills.
		holdsInARow = 0;
		holdingValue1 = 0;
		holdingValue2 = 0;
		holdingValue3 = 0;
	}

	//Super Hold----------------------------------------------------------
	public void SuperHoldResetVariables()
	{
		superHoldPos1 = 1;
		superHoldPos2 = 1;
		superHoldPos3 = 1;
		superHoldTimer = 0f;
		superHoldNudgeDown1 = true;
		superHoldNudgeDown2 = true;
		superHoldNudgeDown3 = true;
		superHoldHold1 = false;
		superHoldHold2 = false;
		superHoldHold3 = false;
		superHoldPauseBool = false;
	}

	//Nudges and Two Way Nudges------------------------------------------------------------------

	//Two Way Nudge Stop Button
	public void StopTwoWayNudges()
	{
		if (GameControllerScript.gameState == "TwoWayNudgesStart")
		{
			SoundEffectsHelper.Instance.PlayGambleMusic();
			lcdText.text = "COLLECT OR GAMBLE";
			// Random.Range with ints excludes the upper bound, so the draw is 1 to 100.
			twoWayNudgesRandom = Random.Range(1, 101);
			// The ifs are not exclusive: each later band that applies overwrites the earlier one,
			// giving 1–4→1, 5–9→2, 10–29→3, 30–49→4, 50–69→5, 70–89→6, 90–94→7 and 95–100→8. For
			// example, a draw of 72 passes the 50 and 70 tests but not the 90 test, leaving 6.
			if (twoWayNudgesRandom < 5)
			{
				twoWayNudgesAmount = 1;
			}
			if (twoWayNudgesRandom >= 5)
			{
				twoWayNudgesAmount = 2;
			}
			if (twoWayNudgesRandom >= 10)
			{
				twoWayNudgesAmount = 3;
			}
			if (twoWayNudgesRandom >= 30)
			{
				twoWayNudgesAmount = 4;
			}
			if (twoWayNudgesRandom >= 50)
			{
				twoWayNudgesAmount = 5;
			}
			if (twoWayNudgesRandom >= 70)
			{
				twoWayNudgesAmount = 6;
			}
			if (twoWayNudgesRandom >= 90)
			{
				twoWayNudgesAmount = 7;
			}
			if (twoWayNudgesRandom >= 95)
			{
				twoWayNudgesAmount = 8;
			}
			GameControllerScript.gameState = "TwoWayNudgesGamble";
		}
	}

	//Set Two way Nudge Amount
	public void SetTwoWayNudgesAmount()
	{
		// Amounts 0 to 8 give amount plus 2 nudges and 9 gives 20. Any other value leaves
		// GameControllerScript.nudges as it was. The 1–8 range drawn in StopTwoWayNudges therefore
		// gives 3 to 10 nudges.
		if (twoWayNudgesAmount == 0)
		{
			GameControllerScript.nudges = 2;
		}
		if (twoWayNudgesAmount == 1)
		{
			GameControllerScript.nudges = 3;
		}
		if (twoWayNudgesAmount == 2)
		{
			GameControllerScript.nudges = 4;
		}
		if (twoWayNudgesAmount == 3)
		{
			GameControllerScript.nudges = 5;
		}
		if (twoWayNudgesAmount == 4)
		{
			GameControllerScript.nudges = 6;
		}
		if (twoWayNudgesAmount == 5)
		{
			GameControllerScript.nudges = 7;
		}
		if (twoWayNudgesAmount == 6)
		{
			GameControllerScript.nudges = 8;
		}
		if (twoWayNudgesAmount == 7)
		{
			GameControllerScript.nudges = 9;
		}
		if (twoWayNudgesAmount == 8)
		{
			GameControllerScript.nudges = 10;
		}
		if (twoWayNudgesAmount == 9)
		{
			GameControllerScript.nudges = 20;
		}
	}

	//Start Auto Nudge
	public void StartAutoNudge()
	{
		// An autoNudgeAmount of 0 means no target has been set, so the button is ignored.
		if (GameControllerScript.gameState == "Nudges" && autoNudgeAmount != 0)
		{
			AllButtonsDark();
			autoNudge1Bool = true;
			autoNudge2Bool = true;
			autoNudge3Bool = true;
			GameControllerScript.gameState = "AutoNudgeCheck";
		}
	}

	//Auto Nudge Check
	public void AutoNudgeCheck()
	{
		UpdateTempReelPositions();
		spinSpeed = 10;
		// A target of 100 means stopping on column-1 value 1, the same marker that
		// autoWinAfterNudgesCheck turns into 100. Any other target stops a reel whose column-0
		// value equals it.
		if (autoNudgeAmount == 100)
		{
			if (reel1Array[tempReel1Pos, 1] == 1)
			{
				autoNudge1Bool = false;
			}
			if (reel2Array[tempReel2Pos, 1] == 1)
			{
				autoNudge2Bool = false;
			}
			if (reel3Array[tempReel3Pos, 1] == 1)
			{
				autoNudge3Bool = false;
			}
		}
		else
		{
			if (autoNudgeAmount == reel1Array[tempReel1Pos, 0])
			{
				autoNudge1Bool = false;
			}
			if (autoNudgeAmount == reel2Array[tempReel2Pos, 0])
			{
				autoNudge2Bool = false;
			}
			if (autoNudgeAmount == reel3Array[tempReel3Pos, 0])
			{
				autoNudge3Bool = false;
			}
		}
		// Once every reel has stopped, only one win routine runs, chosen in this order. The
		// feature flags are cleared after use so that the next auto nudge falls through to the
		// normal routes.
		if (!autoNudge1Bool && !autoNudge2Bool && !autoNudge3Bool)
		{
			if (trailController.stepToNearestWin)
			{
				CheckWinFromFeature();
				trailController.stepToNearestWin = false;
			}
			else if (nudgesFromFeature)
			{
				CheckWinFromFeature();
				nudgesFromFeature = false;
			}
			else if (autoNudgeAmount == 100)
			{
				CheckTrails();
			}
			else
			{
				CheckWin();
			}
		}
		else
		{
			// Counters restart at zero so that each reel still moving gets a full nudgeLength of
			// steps before the next check.
			currentSpin1 = 0f;
			currentSpin2 = 0f;
			currentSpin3 = 0f;
			GameControllerScript.gameState = "AutoNudge";
		}
	}

	//Auto Nudge
	public void AutoNudge()
	{
		// Each call moves each active reel one step in its own direction. A stopped reel has its
		// counter pinned to nudgeLength so that the all-done test below does not wait on it.
		if (autoNudge1Bool)
		{
			if (currentSpin1 < nudgeLength)
			{
				if (autoNudgingDown1)
				{
					MoveReel1();
				}
				else
				{
					MoveReel1Up();
				}
				currentSpin1++;
			}
		}
		else
		{
			currentSpin1 = nudgeLength;
		}
		if (autoNudge2Bool)
		{
			if (currentSpin2 < nudgeLength)
			{
				if (autoNudgingDown2)
				{
					MoveReel2();
				}
				else
				{
					MoveReel2Up();
				}
				currentSpin2++;
			}
		}
		else
		{
			currentSpin2 = nudgeLength;
		}
		if (autoNudge3Bool)
		{
			if (currentSpin3 < nudgeLength)
			{
				if (autoNudgingDown3)
				{
					MoveReel3();
				}
				else
				{
					MoveReel3Up();
				}
				currentSpin3++;
			}
		}
		else
		{
			currentSpin3 = nudgeLength;
		}
		// This relies on nudgeLength being a whole number. The counters grow by 1 from 0 and stop
		// at the first value that is not below nudgeLength, so any other value would never compare
		// equal.
		if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength)
		{
			GameControllerScript.gameState = "AutoNudgeCheck";
		}
	}

	//Jackpot Nudge Animation
	public void JackpotNudgeAnimation()
	{
		// On the first pass after StartJackpot, each reel is moved inside this single call until
		// it sits at position 14. All three reels are then released to nudge, with reel 2 going up
		// and reels 1 and 3 going down.
		if (jackpotAnimStarted)
		{
			while (reel1Position != 14f)
			{
				MoveReel1();
			}
			while (reel2Position != 14f)
			{
				MoveReel2();
			}
			while (reel3Position != 14f)
			{
				MoveReel3();
			}
			if (reel1Position == 14f && reel2Position == 14f && reel3Position == 14f)
			{
				jackpotAnimStarted = false;
				autoNudgingDown1 = true;
				autoNudgingDown2 = false;
				autoNudgingDown3 = true;
				autoNudge1Bool = true;
				autoNudge2Bool = true;
				autoNudge3Bool = true;
				spinSpeed = 10;
			}
		}
		else
		{
			// The timer lets JackpotNudgeCheck stop reels only after more than one second, so the
			// reels keep nudging at least that long before they can settle on column-0 value 10.
			JackpotNudgeAnimationTimer += Time.deltaTime;
			if (autoNudge1Bool)
			{
				if (currentSpin1 < nudgeLength)
				{
					if (autoNudgingDown1)
					{
						MoveReel1();
					}
					else
					{
						MoveReel1Up();
					}
					currentSpin1++;
				}
			}
			else
			{
				currentSpin1 = nudgeLength;
			}
			if (autoNudge2Bool)
			{
				if (currentSpin2 < nudgeLength)
				{
					if (autoNudgingDown2)
					{
						MoveReel2();
					}
					else
					{
						MoveReel2Up();
					}
					currentSpin2++;
				}
			}
			else
			{
				currentSpin2 = nudgeLength;
			}
			if (autoNudge3Bool)
			{
				if (currentSpin3 < nudgeLength)
				{
					if (autoNudgingDown3)
					{
						MoveReel3();
					}
					else
					{
						MoveReel3Up();
					}
					currentSpin3++;
				}
			}
			else
			{
				currentSpin3 = nudgeLength;
			}
			// This branch never changes state: each finished step runs the check, which resets the
			// counters, so nudging repeats until the check stops all three reels.
			if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength)
			{
				JackpotNudgeCheck();
			}
		}
	}

	//Jackpot nudge Check
	public void JackpotNudgeCheck()
	{
		UpdateTempReelPositions();
		if (JackpotNudgeAnimationTimer > 1f)
		{
			if (reel1Array[tempReel1Pos, 0] == 10)
			{
				autoNudge1Bool = false;
			}
			if (reel2Array[tempReel2Pos, 0] == 10)
			{
				autoNudge2Bool = false;
			}
			if (reel3Array[tempReel3Pos, 0] == 10)
			{
				autoNudge3Bool = false;
			}
		}
		currentSpin1 = 0f;
		currentSpin2 = 0f;
		currentSpin3 = 0f;
	}

	//Start Jackpot
	public void StartJackpot()
	{
		// The loops cover indices 0 to 25, the same 26 positions that NumbersInView wraps around.
		SoundEffectsHelper.Instance.StopFeatureMusic();
		for (int a = 0; a < 26; a++)
		{
			reel1Fruits[a].color = white;
			reel2Fruits[a].color = white;
			reel3Fruits[a].color = white;
		}
		for (int b = 0; b < 26; b++)
		{
			reel1Icon[b].color = white;
			reel2Icon[b].color = white;
			reel3Icon[b].color = white;
		}
		cameraObject.backgroundColor = white;
		currentSpin1 = 0f;
		currentSpin2 = 0f;
		currentSpin3 = 0f;
		cashTrail = 0;
		jackpotAnimStarted = true;
		autoNudgingDown1 = true;
		autoNudgingDown2 = false;
		autoNudgingDown3 = true;
		// All three reels are disabled so that JackpotNudgeAnimation first takes its position-14
		// branch, which itself enables them again.
		autoNudge1Bool = false;
		autoNudge2Bool = false;
		autoNudge3Bool = false;
		spinSpeed = 10;
		GameControllerScript.gameState = "JackpotAnim";
		jackpotWonBool = true;
		GameControllerScript.totalJackpots++;
		SoundEffectsHelper.Instance.JackpotSound();
	}

	//CashTrail and Hi lo----------------------------------------
	//Cash Trail Gamble Hi lo number reel SPin
	public void SpinningHiLo()
	{
		// Random.Range with ints gives 1 to 12.
		hiLoNumber = Random.Range(1, 13);
		hiloText.text = string.Empty + hiLoNumber;
	}

	//Check Hi Lo win/lose
	public void CheckHiLoWin()
	{
		// Both comparisons are strict, so a repeated number loses whichever way was chosen; for
		// example, 7 followed by 7 is a loss for both hi and lo. The tenth win starts the jackpot
		// instead of offering EXCHANGE again.
		if (gambleHi)
		{
			if (hiLoNumber > previousHiLoNumber)
			{
				cashTrail++;
				if (cashTrail == 10)
				{
					SoundEffectsHelper.Instance.StopGambleMusic();
					StartJackpot();
				}
				else
				{
					SoundEffectsHelper.Instance.WinCashTrailSound();
					exchangeActive = true;
					startButtonText.text = "EXCHANGE";
					GameControllerScript.gameState = "CashTrailHiLoStart";
				}
			}
			else
			{
				// On a loss, every lamp is darkened and the trail is cleared before the game
				// returns to idle.
				for (int a = 0; a < 10; a++)
				{
					cashTrailImage[a].color = redDark;
				}
				cashTrail = 0;
				FruitsCashTrail();
				loseText.color = black;
				SoundEffectsHelper.Instance.StopGambleMusic();
				SoundEffectsHelper.Instance.LoseSound();
				GoToIdleNoHoldNudges();
				lcdText.text = "LOSE";
			}
		}
		if (!gambleHi)
		{
			if (hiLoNumber < previousHiLoNumber)
			{
				cashTrail++;
				if (cashTrail == 10)
				{
					SoundEffectsHelper.Instance.StopGambleMusic();
					StartJackpot();
				}
				else
				{
					SoundEffectsHelper.Instance.WinCashTrailSound();
					exchangeActive = true;
					startButtonText.text = "EXCHANGE";
					GameControllerScript.gameState = "CashTrailHiLoStart";
				}
			}
			else
			{
				for (int b = 0; b < 10; b++)
				{
					cashTrailImage[b].color = redDark;
				}
				cashTrail = 0;
				FruitsCashTrail();
				loseText.color = black;
				SoundEffectsHelper.Instance.StopGambleMusic();
				SoundEffectsHelper.Instance.LoseSound();
				GoToIdleNoHoldNudges();
				lcdText.text = "LOSE";
			}
		}
	}

	//Gamble Hi
	public void GambleHi()
	{
		// Accepted only in CashTrailHiLo. cashTrailTemp is cashTrail minus 1, so a trail of 3
		// lights lamp index 2. This requires cashTrail to be at least 1, or the index becomes -1.
		if (GameControllerScript.gameState == "CashTrailHiLo")
		{
			for (int a = 0; a < 10; a++)
			{
				cashTrailImage[a].color = redDark;
			}
			cashTrailTemp = cashTrail;
			cashTrailTemp = cashTrailTemp - 1;
			cashTrailImage[cashTrailTemp].color = redLight;
			FruitsCashTrail();
			loseText.color = alphaFull;
			gambleHi = true;
			// The shown number is saved before the spin so that CheckHiLoWin can compare the new
			// number against it.
			previousHiLoNumber = hiLoNumber;
			currentSpinHiLo = 0;
			GameControllerScript.gameState = "HiLoSpinningReel";
			// Hi is shown by lighting both hold2Button and hiButton; GambleLo lights hold3Button
			// and loButton instead.
			hold2Button.image.color = redLight;
			hold3Button.image.color = redDark;
			hiButton.image.color = redLight;
			loButton.image.color = redDark;
		}
	}

	//Gamble Lo
	public void GambleLo()
	{
		if (GameControllerScript.gameState == "CashTrailHiLo")
		{
			for (int a = 0; a < 10; a++)
			{
				cashTrailImage[a].color = redDark;
			}
			cashTrailTemp = cashTrail;
			cashTrailTemp = cashTrailTemp - 1;
			cashTrailImage[cashTrailTemp].color = redLight;
			FruitsCashTrail();
			loseText.color = alphaFull;
			gambleHi = false;
			previousHiLoNumber = hiLoNumber;
			currentSpinHiLo = 0;
			GameControllerScript.gameState = "HiLoSpinningReel";
			hold2Button.image.color = redDark;
			hold3Button.image.color = redLight;
			hiButton.image.color = redDark;
			loButton.image.color = redLight;
		}
	}

	//Fruits Black and White
	public void FruitsWhite()
	{
		// Passes 1 to all 30 symbol images (ten symbols on three reels); FruitsCashTrail passes
		// 0.2 to the same set.
		cherry1.SetTransparency(1f);
		cherry2.SetTransparency(1f);
		cherry3.SetTransparency(1f);
		lemon1.SetTransparency(1f);
		lemon2.SetTransparency(1f);
		lemon3.SetTransparency(1f);
		orange1.SetTransparency(1f);
		orange2.SetTransparency(1f);
		orange3.SetTransparency(1f);
		plum1.SetTransparency(1f);
		plum2.SetTransparency(1f);
		plum3.SetTransparency(1f);
		waterMelon1.SetTransparency(1f);
		waterMelon2.SetTransparency(1f);
		waterMelon3.SetTransparency(1f);
		clover1.SetTransparency(1f);
		clover2.SetTransparency(1f);
		clover3.SetTransparency(1f);
		bell1.SetTransparency(1f);
		bell2.SetTransparency(1f);
		bell3.SetTransparency(1f);
		bar1.SetTransparency(1f);
		bar2.SetTransparency(1f);
		bar3.SetTransparency(1f);
		seven1.SetTransparency(1f);
		seven2.SetTransparency(1f);
		seven3.SetTransparency(1f);
		diamond1.SetTransparency(1f);
		diamond2.SetTransparency(1f);
		diamond3.SetTransparency(1f);
	}

	public void FruitsCashTrail()
	{
		cherry1.SetTransparency(0.2f);
		cherry2.SetTransparency(0.2f);
		cherry3.SetTransparency(0.2f);
		lemon1.SetTransparency(0.2f);
		lemon2.SetTransparency(0.2f);
		lemon3.SetTransparency(0.2f);
		orange1.SetTransparency(0.2f);
		orange2.SetTransparency(0.2f);
		orange3.SetTransparency(0.2f);
		plum1.SetTransparency(0.2f);
		plum2.SetTransparency(0.2f);
		plum3.SetTransparency(0.2f);
		waterMelon1.SetTransparency(0.2f);
		waterMelon2.SetTransparency(0.2f);
		waterMelon3.SetTransparency(0.2f);
		clover1.SetTransparency(0.2f);
		clover2.SetTransparency(0.2f);
		clover3.SetTransparency(0.2f);
		bell1.SetTransparency(0.2f);
		bell2.SetTransparency(0.2f);
		bell3.SetTransparency(0.2f);
		bar1.SetTransparency(0.2f);
		bar2.SetTransparency(0.2f);
		bar3.SetTransparency(0.2f);
		seven1.SetTransparency(0.2f);
		seven2.SetTransparency(0.2f);
		seven3.SetTransparency(0.2f);
		diamond1.SetTransparency(0.2f);
		diamond2.SetTransparency(0.2f);
		diamond3.SetTransparency(0.2f);
	}

	//Features---------------------------------------------------------------------------------------
	//Start Feature Board
	public void StartFeatureBoard()
	{
		// This loop writes 13 entries while the hi-lo code uses 10, so cashTrailImage must hold at
		// least 13.
		for (int a = 0; a < 13; a++)
		{
			cashTrailImage[a].color = redLight;
		}
		cashTrailImage[0].SetTransparency(0f);
		FruitsWhite();
		spinsWithoutFeature = 0;
		startButtonText.text = "START";
		SoundEffectsHelper.Instance.StopGambleMusic();
		SoundEffectsHelper.Instance.StopNudgesMusic();
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		startButton.image.color = redDark;
		// Clearing autoNudgeAmount disables StartAutoNudge until a new target is set.
		autoNudgeAmount = 0;
		stepperSteps = 0;
		GameControllerScript.gameState = "StartFeatureSpinner";
	}

	public void AllButtonsDark()
	{
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		autoNudgeButton.image.color = redDark;
		startButton.image.color = redDark;
		hiButton.image.color = redDark;
		loButton.image.color = redDark;
		streakButton.image.color = purpleDark;
	}

	public void GoingRed()
	{
		// The flag is set before CheckTrailLights so that routine sees it.
		goingRed = true;
		CheckTrailLights();
	}

    //Nudges numbers in view add to trail
	//Number In View
	public void NumbersInView()
	{
		// Float reel positions are truncated to row indices, and the rows above and below wrap
		// within 0–25. For example, position 0 gives 25 above and 1 below, and position 25 gives
		// 24 above and 0 below.
		reel1NIV = (int)reel1Position;
		reel2NIV = (int)reel2Position;
		reel3NIV = (int)reel3Position;
		reel1NIVAbove = (int)reel1Position;
		reel2NIVAbove = (int)reel2Position;
		reel3NIVAbove = (int)reel3Position;
		reel1NIVAbove--;
		reel2NIVAbove--;
		reel3NIVAbove--;
		if (reel1NIVAbove < 0)
		{
			reel1NIVAbove = 25;
		}
		if (reel2NIVAbove < 0)
		{
			reel2NIVAbove = 25;
		}
		if (reel3NIVAbove < 0)
		{
			reel3NIVAbove = 25;
		}
		reel1NIVBelow = (int)reel1Position;
		reel2NIVBelow = (int)reel2Position;
		reel3NIVBelow = (int)reel3Position;
		reel1NIVBelow++;
		reel2NIVBelow++;
		reel3NIVBelow++;
		if (reel1NIVBelow > 25)
		{
			reel1NIVBelow = 0;
		}
		if (reel2NIVBelow > 25)
		{
			reel2NIVBelow = 0;
		}
		if (reel3NIVBelow > 25)
		{
			reel3NIVBelow = 0;
		}
		// Adds the column-1 value of each of the nine visible cells when it is below 8, and skips
		// it otherwise. addToTrail1 is not reset here, so the sum builds on its earlier value. For
		// example, one row showing 1, 2 and 8 adds 3.
		if (reel1Array[reel1NIV, 1] < 8)
		{
			addToTrail1 += reel1Array[reel1NIV, 1];
		}
		if (reel2Array[reel2NIV, 1] < 8)
		{
			addToTrail1 += reel2Array[reel2NIV, 1];
		}
		if (reel3Array[reel3NIV, 1] < 8)
		{
			addToTrail1 += reel3Array[reel3NIV, 1];
		}
		if (reel1Array[reel1NIVAbove, 1] < 8)
		{
			addToTrail1 += reel1Array[reel1NIVAbove, 1];
		}
		if (reel2Array[reel2NIVAbove, 1] < 8)
		{
			addToTrail1 += reel2Array[reel2NIVAbove, 1];
		}
		if (reel3Array[reel3NIVAbove, 1] < 8)
		{
			addToTrail1 += reel3Array[reel3NIVAbove, 1];
		}
		if (reel1Array[reel1NIVBelow, 1] < 8)
		{
			addToTrail1 += reel1Array[reel1NIVBelow, 1];
		}
		if (reel2Array[reel2NIVBelow, 1] < 8)
		{
			addToTrail1 += reel2Array[reel2NIVBelow, 1];
		}
		if (reel3Array[reel3NIVBelow, 1] < 8)
		{
			addToTrail1 += reel3Array[reel3NIVBelow, 1];
		}
		GameControllerScript.gameState = "AddingToTrail";
	}

	/// <summary>
	/// The interval shrinks as the trail grows, from 0.5 at 1 to 0.1 at 10 or 11. Any other
	/// cashTrail value leaves the previous speed in place.
	/// </summary>
	private void GetCashTrailGambleSpeed()
	{
		if (cashTrail == 1)
		{
			cashTrailGambleSpeed = 0.5f;
		}
		if (cashTrail == 2)
		{
			cashTrailGambleSpeed = 0.4f;
		}
		if (cashTrail == 3)
		{
			cashTrailGambleSpeed = 0.4f;
		}
		if (cashTrail == 4)
		{
			cashTrailGambleSpeed = 0.4f;
		}
		if (cashTrail == 5)
		{
			cashTrailGambleSpeed = 0.3f;
		}
		if (cashTrail == 6)
		{
			cashTrailGambleSpeed = 0.3f;
		}
		if (cashTrail == 7)
		{
			cashTrailGambleSpeed = 0.3f;
		}
		if (cashTrail == 8)
		{
			cashTrailGambleSpeed = 0.2f;
		}
		if (cashTrail == 9)
		{
			cashTrailGambleSpeed = 0.2f;
		}
		if (cashTrail == 10)
		{
			cashTrailGambleSpeed = 0.1f;
		}
		if (cashTrail == 11)
		{
			cashTrailGambleSpeed = 0.1f;
		}
	}
}
