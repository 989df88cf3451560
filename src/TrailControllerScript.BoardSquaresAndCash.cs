/*
 * Animates pending rewards into the player's totals and handles the feature-board buttons for this
 * partial MonoBehaviour. The Adding… methods are called once per frame; each grows the shared
 * addingToTrailTimer by Time.deltaTime, takes one step when it passes 1, and then counts down a
 * pending amount. The button handlers do nothing unless GameControllerScript.gameState holds one
 * of the string states they accept, and they hand control on by writing a new state string. Cash
 * payouts map a trail level of 1 to 9 onto reelController.winValue1 to winValue9, and levels 10
 * and 11 start the jackpot instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class TrailControllerScript : MonoBehaviour
{
	/// <summary>
	/// Sweeps a red and orange marker down the eleven cash and feature lights, from index 10 to
	/// redTrailSuper; each finished sweep raises both super levels by one. With redTrailSuper at 2,
	/// the marker steps 10, 9, … 2, then the counter drops to 1, redTrailSuper becomes 3 and the
	/// counter restarts at 10.
	/// </summary>
	public void AddingToRedAndBlueSuper ()
	{
		// addingToTrailsSpeed sets the step rate: one step each time the timer passes 1.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;
		
		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0) {
			// The sound plays only on the first step of each sweep, when the counter has just been
			// reset to 10.
			if (addingToTrailCounter >= 10) {
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}
			// The light under the marker is lit. At the lowest position nothing restores it
			// afterwards, so it stays lit as the new super level.
			cashLights [addingToTrailCounter].color = redLight;
			cashLights [addingToTrailCounter].SetTransparency (1f);
			featureLights [addingToTrailCounter].color = orange;
			featureLights [addingToTrailCounter].SetTransparency (1f);


			
			// Above the super level, the light the marker just left (counter + 1) goes back to its
			// normal colour. The upper bound of 10 keeps counter + 1 inside the eleven lights.
			if (addingToTrailCounter >= redTrailSuper && addingToTrailCounter < 10) {
				addingToTrailCounterAbove = addingToTrailCounter + 1;



				// Lights at or above the normal trail level revert to half-transparent white, and
				// lights below it return to the trail colour. The cash column checks redTrail and
				// the feature column checks blueTrail.
				if (addingToTrailCounterAbove >= redTrail) {
					cashLights [addingToTrailCounterAbove].color = white;
					cashLights [addingToTrailCounterAbove].SetTransparency (0.5f);
				} else {
					cashLights [addingToTrailCounterAbove].color = blueLightCash;
					cashLights [addingToTrailCounterAbove].SetTransparency (1f);
				}
				if (addingToTrailCounterAbove >= blueTrail) {
					featureLights [addingToTrailCounterAbove].color = white;
					featureLights [addingToTrailCounterAbove].SetTransparency (0.5f);
				} else {
					featureLights [addingToTrailCounterAbove].color = blueLight;
					featureLights [addingToTrailCounterAbove].SetTransparency (1f);
				}
			}
			addingToTrailTimer = 0f;
			addingToTrailCounter--;
			// The sweep ends once the marker passes below redTrailSuper; both columns are promoted
			// together, even though only the red super level bounds the sweep.
			if (addingToTrailCounter < 0 || addingToTrailCounter < redTrailSuper) {
				redTrailSuper++;
				// A normal trail level is raised to its super level when the super level reaches
				// it, so redTrail never stays below redTrailSuper here.
				if (redTrailSuper >= redTrail) {
					redTrail = redTrailSuper;
				}
				addingToRedSuper--;
				blueTrailSuper++;
				if (blueTrailSuper >= blueTrail) {
					blueTrail = blueTrailSuper;
				}
				addingToBlueSuper--;
				addingToTrailCounter = 10;
			
			}
		}//addingtimer
		// This check is outside the timer block, so it runs on every call while redTrailSuper
		// equals 11.
		if (redTrailSuper == 11) {
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
			GameControllerScript.jackpotRepeat = true;
		}
	}

	/// <summary>
	/// Moves addingToBank into cashBank in steps of 0.1; for example, 0.3 pending takes three
	/// steps.
	/// </summary>
	public void AddingToBank ()
	{
			// At a rate of 20 the timer passes 1 roughly every twentieth of a second.
			addingToTrailTimer += Time.deltaTime * 20f;
		if (addingToTrailTimer > 1) {
			SoundEffectsHelper.Instance.AddToBankSound ();
			cashBank += 0.1f;
			addingToTrailTimer = 0;
			addingToBank -= 0.1f;

			// Rounding both values to two places keeps repeated float steps of 0.1 from building
			// up drift in the displayed total and in the test against zero below.
			cashBank = (float)System.Math.Round (cashBank, 2);

			addingToBank = (float)System.Math.Round (addingToBank, 2);


			cashBankText.text = "£" + cashBank.ToString ("F2");
		}
							
		// Runs on every call once nothing is left to add; it saves the bank under the "CashBank"
		// key and clears the LCD.
		if (addingToBank <= 0) {
			PlayerPrefs.SetFloat ("CashBank", cashBank);
			reelController.lcdText.text = string.Empty;
		}
	}

	/// <summary>
	/// Raises the bonus level by one per half-second step, consuming one pending addingToBonus each
	/// time.
	/// </summary>
	public void AddingToBonus ()
	{
		addingToTrailTimer += Time.deltaTime * 2f;
		if (addingToTrailTimer > 1) {

			// All five lights are dimmed first, then only the light for the new level is lit, so
			// only one bonus light shows at a time.
			for (int i = 0; i < 5; i++) {
				bonusLights [i].SetTransparency (0.5f);
			}
			if (bonus == 0) {
				bonus = 1;
				bonusLights [0].SetTransparency (1f);
				addingToTrailTimer = 0;
				addingToBonus--;
				SoundEffectsHelper.Instance.AddBonusSound ();
			} else if (bonus == 1) {
				bonus = 2;
				bonusLights [1].SetTransparency (1f);
				addingToTrailTimer = 0;
				addingToBonus--;
				SoundEffectsHelper.Instance.AddBonusSound ();
			} else if (bonus == 2) {
				bonus = 3;
				bonusLights [2].SetTransparency (1f);
				addingToTrailTimer = 0;
				addingToBonus--;
				SoundEffectsHelper.Instance.AddBonusSound ();
			} else if (bonus == 3) {
				bonus = 4;
				bonusLights [3].SetTransparency (1f);
				addingToTrailTimer = 0;
				addingToBonus--;
				SoundEffectsHelper.Instance.AddBonusSound ();
			} else if (bonus == 4) {
				bonus = 5;
				bonusLights [4].SetTransparency (1f);
				addingToTrailTimer = 0f;
				addingToBonus--;
				SoundEffectsHelper.Instance.AddBonusSound ();
			} else if (bonus > 4) {
				bonus = 5;
				bonusLights [4].SetTransparency (1f);
				addingToTrailTimer = 0f;
				addingToBonus--;
			}
		}
	}

	/// <summary>
	/// Adds one life per half-second step and uses up one pending addingToHearts each time; lit
	/// hearts follow the new life count cumulatively.
	/// </summary>
	public void AddingToHearts ()
	{
		addingToTrailTimer += Time.deltaTime * 2f;
		if (addingToTrailTimer > 1) {
			// The timer is reset before any branch is taken, so every step waits a full interval
			// whatever the life count is.
			addingToTrailTimer = 0f;
			for (int i = 0; i < 3; i++) {
				heartImages [i].SetTransparency (0.5f);
			}
			// One heart is added a step.
			if (lives == 0) {
				addingToHearts--;
				SoundEffectsHelper.Instance.AddHeartSound ();
				lives++;
				heartImages [0].SetTransparency (1f);
			} else if (lives == 1) {
				addingToHearts--;
				SoundEffectsHelper.Instance.AddHeartSound ();
				lives++;
				heartImages [0].SetTransparency (1f);
				heartImages [1].SetTransparency (1f);
			} else if (lives == 2) {
				addingToHearts--;
				SoundEffectsHelper.Instance.AddHeartSound ();
				lives++;
				heartImages [0].SetTransparency (1f);
				heartImages [1].SetTransparency (1f);
				heartImages [2].SetTransparency (1f);
			} else if (lives == 3) {
				// With three lives the pending heart is used up without adding a life. All three
				// hearts were dimmed above and are not relit in this step.
				addingToHearts--;
			}
		}
	}

	/// <summary>
	/// Takes one life and moves to the "LoseLife" state. delayTimer is zeroed so the time spent in
	/// that state is counted from this call; lives is not checked against zero here.
	/// </summary>
	public void LoseLife ()
	{
		delayTimer = 0f;
		
		lives--;
		SoundEffectsHelper.Instance.ExplosionSound ();
		reelController.lcdText.text = "LOSE A LIFE";
		GameControllerScript.gameState = "LoseLife";
	}

	public void SpinToMove ()
	{
		// A move is accepted on board 1 when idle, or in a shot-collect state once that kind of
		// shot has run out (fewer than 1 left).
		if (GameControllerScript.gameState == "Board1Idle" ||
				(GameControllerScript.gameState == "CashShotsCollect" && cashShots < 1) ||
				(GameControllerScript.gameState == "FeatureShotsCollect" && featureShots < 1) ||
            (GameControllerScript.gameState == "SuperShotsCollect" && superShots < 1))
		{

			hiloForceWinHiBool = false;
			hiloForceWinLoBool = false;
			
			// Dims the current shot image of every kind and darkens every button, so nothing stays
			// lit as pressable while the move runs.
			cashShotsImage [cashShotsNumber].SetTransparency (0.1f);
			featureShotsImage [featureShotsNumber].SetTransparency (0.1f);
			superShotsLevel1Image [superShotsNumber].SetTransparency (0.1f);
			superShotsLevel2Image [superShotsNumber].SetTransparency (0.1f);
			superShotsLevel3Image [superShotsNumber].SetTransparency (0.1f);
			superShotsLevel4Image [superShotsNumber].SetTransparency (0.1f);
			hold3Button.image.color = buttonDark;
			loButton.image.color = buttonDark;
			hold2Button.image.color = buttonDark;
			hiButton.image.color = buttonDark;
			reelController.AllButtonsDark ();
			boardLights1 [board1Pos].SetTransparency (1f);
			boardLightBG [board1Pos].SetTransparency (1f);

			currentSpin = 0;
			// Each move adds 0.3 to the game controller's showAdCounter.
			gameController.showAdCounter += 0.3f;
			GameControllerScript.gameState = "Move";
			idleStartTimerFeature = 0f;
			numberOfMoves++;
		}
	}

	/// <summary>
	/// The stop press counts only after skillContinueStart passes 1. A count of exactly 8 succeeds;
	/// any other count costs a life.
	/// </summary>
	public void StopSkillContinue ()
	{
		if (GameControllerScript.gameState == "SkillContinue") {

			if (skillContinueStart > 1) {
				if (skillContinueCount == 8) {
					SoundEffectsHelper.Instance.YesSound ();
					skillContinueTimer = 0;
					GameControllerScript.gameState = "SkillStopSuccess";
				} else {
					LoseLife ();
				}
			}
		}
	}

	/// <summary>
	/// Settles the question outcome, shows its text on the LCD and waits in "QuestionStopped".
	/// </summary>
	public void StopQuestion ()
	{
		if (GameControllerScript.gameState == "Question") {
			// Outcome 1 gives a heart in QuestionPicked, so it is redrawn while lives are full.
			// Random.Range with int bounds excludes 7, giving outcomes 0 to 6.
			while (lives == 3 && questionType == 1) {
				questionType = Random.Range (0, 7);
			}
			// randomNumber is 1 to 100. At difficulty 7 to 9, a draw under 50 (49 of 100 values)
			// turns the life-losing outcomes 0, 2 and 4 into outcome 5. At difficulty 10 and above
			// the threshold is 70 (69 of 100 values).
			randomNumber = Random.Range (1, 101);

			if (gameController.featureBoardDifficulty > 6 && gameController.featureBoardDifficulty < 10) {
					if (randomNumber < 50) {
						if (questionType == 0 || questionType == 2 || questionType == 4) {
							questionType = 5;
						}
					}
			} else if (gameController.featureBoardDifficulty >= 10) {
					if (randomNumber < 70) {
						if (questionType == 0 || questionType == 2 || questionType == 4) {
							questionType = 5;
						}
					}
			}


			// questionText is indexed by outcome and needs an entry for each of 0 to 6.
			reelController.lcdText.text = questionText [questionType];
			SoundEffectsHelper.Instance.QuestionPickedSound ();
			GameControllerScript.gameState = "QuestionStopped";
			questionStopTimer = 0f;
		}
	}

	/// <summary>
	/// Carries out the stopped outcome: 0, 2 and 4 cost a life, 1 queues one heart, 3 goes to
	/// "HiLoContinue", 5 returns to the idle state of the active board and 6 starts the Stoppa.
	/// </summary>
	public void QuestionPicked () 
	{
		if (questionType == 0) {
			LoseLife ();
		}
		if (questionType == 1) {
			addingToHearts = 1;
			GameControllerScript.gameState = "AddingToTrails";
		}
		if (questionType == 2) {
			LoseLife ();
		}
		if (questionType == 3) {
			GameControllerScript.gameState = "HiLoContinue";
		}
		if (questionType == 4) {
			LoseLife ();
		}
		// If activeBoard is outside 1 to 3, outcome 5 leaves the state unchanged.
		if (questionType == 5) {
			SoundEffectsHelper.Instance.YesSound ();
			if (activeBoard == 1) {
				GameControllerScript.gameState = "Board1Idle";
			}
			if (activeBoard == 2) {
				GameControllerScript.gameState = "Board2Idle";
			}
			if (activeBoard == 3) {
				GameControllerScript.gameState = "Board3Idle";
			}
		}
		if (questionType == 6) {
			stoppaStartTimer = 0f;
			GameControllerScript.gameState = "Stoppa";
		}


	}

	/// <summary>
	/// The press counts only after stoppaStartTimer, which is zeroed when the Stoppa starts, passes
	/// 1. It then moves on to the board-check state of the active board.
	/// </summary>
	public void StopStoppa () 
	{
		if (GameControllerScript.gameState == "Stoppa") {
			if (stoppaStartTimer > 1) {
				SoundEffectsHelper.Instance.PickSound ();
				if (activeBoard == 1) {
					GameControllerScript.gameState = "CheckBoard";
				}
				if (activeBoard == 2) {
					GameControllerScript.gameState = "CheckBoard2";
				}
				if (activeBoard == 3) {
					GameControllerScript.gameState = "CheckBoard3";
				}

			}
		}
	}

	/// <summary>
	/// On a hit, cashGamblerBool is true: all three amounts go up by one and the next round runs
	/// faster. On a miss they all go down by one and a gambler life is lost.
	/// </summary>
	public void StopCashGambler ()
	{
		if (GameControllerScript.gameState == "CashGambler") {
			if (cashGamblerBool) {
				SoundEffectsHelper.Instance.YesSound ();
				cashGamblerAmount1 ++;
				cashGamblerAmount2 ++;
				cashGamblerAmount3 ++;
				GameControllerScript.gameState = "CashGamblerPause";
				// The speed drops by 0.1 per hit with a floor of 0.05; for example 0.3, 0.2, 0.1,
				// then 0.05.
				cashGamblerSpeed -= 0.1f;
				if (cashGamblerSpeed < 0.05) {
					cashGamblerSpeed = 0.05f;
				}
			} else {
				cashGamblerLives--;
				// Losing the last gambler life clears two of the texts and goes to the lose pause.
				// Any other miss plays the no sound and pauses before the next round.
				if (cashGamblerLives == 0) {
					cashGamblerText1.text = string.Empty;
					cashGamblerText3.text = string.Empty;
					cashGamblerAmount1 --;
					cashGamblerAmount2 --;
					cashGamblerAmount3 --;
					GameControllerScript.gameState = "CashGamblerLosePause";
				}else {
					SoundEffectsHelper.Instance.NoSound ();
					cashGamblerAmount1 --;
					cashGamblerAmount2 --;
					cashGamblerAmount3 --;
					GameControllerScript.gameState = "CashGamblerPause";
				}
			}
		}


	}

	/// <summary>
	/// Collecting is allowed only once the gambler has started, and it ends in the same lose-pause
	/// state as running out of lives.
	/// </summary>
	public void CollectCashGambler ()
	{
		if (GameControllerScript.gameState == "CashGambler") {
			if (cashGamblerStarted) {
				cashGamblerText2.text = string.Empty;
				cashGamblerText3.text = string.Empty;
				GameControllerScript.gameState = "CashGamblerLosePause";
			}
		}
	}


	

	/// <summary>
	/// Pays out the normal red trail level after a loss, with the no sound. A level of 1 to 9
	/// queues that win value for the bank. At 10 or 11 the jackpot starts and the state is not
	/// changed here. Any other level only plays the sound.
	/// </summary>
	public void AddRedAmountToBankLose ()
	{
		SoundEffectsHelper.Instance.NoSound ();
		if (redTrail == 1) {
			reelController.addToBank = reelController.winValue1;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 2) {
			reelController.addToBank = reelController.winValue2;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 3) {
			reelController.addToBank = reelController.winValue3;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 4) {
			reelController.addToBank = reelController.winValue4;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 5) {
			reelController.addToBank = reelController.winValue5;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 6) {
			reelController.addToBank = reelController.winValue6;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 7) {
			reelController.addToBank = reelController.winValue7;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 8) {
			reelController.addToBank = reelController.winValue8;
			GameControllerScript.gameState = "AddToBank";
		}
		if (redTrail == 9) {
			reelController.addToBank = reelController.winValue9;
			GameControllerScript.gameState = "AddToBank";
		}
		// Level 11 also sets jackpotRepeat, which level 10 does not.
		if (redTrail == 10) {
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
		}
		if (redTrail == 11) {
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
			GameControllerScript.jackpotRepeat = true;
		}
	}

	/// <summary>
	/// Same mapping from redTrail to payout as the loss version, but it plays the win-cash sound.
	/// </summary>
	public void AddRedAmountToBankWin ()
	{
			SoundEffectsHelper.Instance.WinCashSound ();
			if (redTrail == 1) {
			reelController.addToBank = reelController.winValue1;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 2) {
			reelController.addToBank = reelController.winValue2;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 3) {
			reelController.addToBank = reelController.winValue3;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 4) {
			reelController.addToBank = reelController.winValue4;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 5) {
			reelController.addToBank = reelController.winValue5;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 6) {
			reelController.addToBank = reelController.winValue6;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 7) {
			reelController.addToBank = reelController.winValue7;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 8) {
			reelController.addToBank = reelController.winValue8;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 9) {
			reelController.addToBank = reelController.winValue9;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 10) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
			}
			if (redTrail == 11) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
				GameControllerScript.jackpotRepeat = true;
			}
	}

	/// <summary>
	/// Accepted in the take-a-win, board-idle and question states. It chooses between the normal
	/// and super cash levels and pays through TakeCash.
	/// </summary>
	public void TakeCashOrSuperCash ()
	{
			if (GameControllerScript.gameState == "TakeAWin" || GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "Board2Idle" || GameControllerScript.gameState == "Board3Idle" || GameControllerScript.gameState == "Question") {
				// Choosing cash resets all eleven feature lights to half-transparent white.
				for (int i = 0; i < 11; i++) {
					featureLights [i].SetTransparency (0.5f);
					featureLights[i].color = white;
				}
				reelController.AllButtonsDark ();
				// When both levels exist (redTrail above a nonzero redTrailSuper), the method
				// waits in "TakeCashOrSuperCash". Without a super level it pays the normal level.
				// When the super level has reached the normal one, it pays the super level and
				// sets the cash repeat.
				if (redTrail > redTrailSuper) {
					if (redTrailSuper > 0) {
						GameControllerScript.gameState = "TakeCashOrSuperCash";
					pauseTimer = 0f;
					} else {
						superBool = false;
						GameControllerScript.cashRepeat = false;
						TakeCash ();
					}
				} else {
				GameControllerScript.cashRepeat = true;
					superBool = true;	
					TakeCash ();
				}
			}

		// pauseTimer has just been zeroed, so a call that enters the choice state falls through
		// here. A later call pays out once pauseTimer has passed 1, using whatever superBool then
		// holds.
		if (GameControllerScript.gameState == "TakeCashOrSuperCash") {
			if (pauseTimer > 1) {
				TakeCash ();
			}
		}
	}
	/// <summary>
	/// superBool selects whether redTrailSuper or redTrail picks the win value. Levels 1 to 9 queue
	/// a bank amount, 10 and 11 start the jackpot, and the win-cash sound plays in every case.
	/// </summary>
	public void TakeCash ()
	{
		reelController.AllButtonsDark ();
		if (superBool) {
			GameControllerScript.cashRepeat = true;
			if (redTrailSuper == 1) {
				reelController.addToBank = reelController.winValue1;
				// The super payout also records its value as cashRepeatValue, alongside the
				// cashRepeat flag.
				GameControllerScript.cashRepeatValue = reelController.winValue1;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 2) {
				reelController.addToBank = reelController.winValue2;
				GameControllerScript.cashRepeatValue = reelController.winValue2;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 3) {
				reelController.addToBank = reelController.winValue3;
				GameControllerScript.cashRepeatValue = reelController.winValue3;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 4) {
				reelController.addToBank = reelController.winValue4;
				GameControllerScript.cashRepeatValue = reelController.winValue4;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 5) {
				reelController.addToBank = reelController.winValue5;
				GameControllerScript.cashRepeatValue = reelController.winValue5;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 6) {
				reelController.addToBank = reelController.winValue6;
				GameControllerScript.cashRepeatValue = reelController.winValue6;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 7) {
				reelController.addToBank = reelController.winValue7;
				GameControllerScript.cashRepeatValue = reelController.winValue7;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 8) {
				reelController.addToBank = reelController.winValue8;
				GameControllerScript.cashRepeatValue = reelController.winValue8;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 9) {
				reelController.addToBank = reelController.winValue9;
				GameControllerScript.cashRepeatValue = reelController.winValue9;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrailSuper == 10) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
				reelController.StartJackpot();
			}
			if (redTrailSuper == 11) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
				reelController.StartJackpot();
				GameControllerScript.jackpotRepeat = true;
			}
			SoundEffectsHelper.Instance.WinCashSound ();
		} else {
			// The normal payout leaves cashRepeatValue and cashRepeat untouched.
			if (redTrail == 1) {
			reelController.addToBank = reelController.winValue1;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 2) {
			reelController.addToBank = reelController.winValue2;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 3) {
			reelController.addToBank = reelController.winValue3;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 4) {
			reelController.addToBank = reelController.winValue4;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 5) {
			reelController.addToBank = reelController.winValue5;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 6) {
			reelController.addToBank = reelController.winValue6;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 7) {
			reelController.addToBank = reelController.winValue7;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 8) {
			reelController.addToBank = reelController.winValue8;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 9) {
			reelController.addToBank = reelController.winValue9;
				GameControllerScript.gameState = "AddToBank";
			}
			if (redTrail == 10) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
			}
			if (redTrail == 11) {
				SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot();
				GameControllerScript.jackpotRepeat = true;
			}
			SoundEffectsHelper.Instance.WinCashSound ();
		}
		}

		/// <summary>
		/// The feature version of the cash choice: it resets the cash lights instead and compares
		/// blueTrail with blueTrailSuper. superFeature tells TakeFeature which level to use.
		/// </summary>
		public void TakeFeatureOrSuperFeature ()
		{
			if (GameControllerScript.gameState == "TakeAWin" || GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "Board2Idle" || GameControllerScript.gameState == "Board3Idle" || GameControllerScript.gameState == "Question") {
				for (int i = 0; i < 11; i++) {
					cashLights [i].SetTransparency (0.5f);
					cashLights[i].color = white;
				}
				reelController.AllButtonsDark ();
				// The branches mirror the cash version: wait in "TakeFeatureOrSuperFeature" when
				// both levels exist, otherwise pay the normal level or, at or above it, the super
				// level. No repeat flag is set here.
				if (blueTrail > blueTrailSuper) {
					if (blueTrailSuper > 0) {
						pauseTimer = 0f;
						GameControllerScript.gameState = "TakeFeatureOrSuperFeature";
					} else {
						superFeature = false;
						TakeFeature ();
					}
				} else {
					superFeature = true;
					TakeFeature ();
				}

			}
			if (GameControllerScript.gameState == "TakeFeatureOrSuperFeature") {
				if (pauseTimer > 1) {
					TakeFeature ();
				}
			}


		}
}
