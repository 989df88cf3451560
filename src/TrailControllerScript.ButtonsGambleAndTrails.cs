/*
 * Handles the machine's Start and Collect buttons, the Fissure Vent and Thunderstorm prizes, the
 * hi/lo gamble, the flashing feature icons and the animated filling of the streak, blue, red and
 * super trails, all driven by the shared string state GameControllerScript.gameState. A button
 * handler changes state and button colours, and the spin and fill routines then act on that state.
 * The hi/lo flow runs in order: GambleHi or GambleLo saves the shown number and enters a spinning
 * state, SpinningHiLo draws a new number, and CheckHiLoWin or CheckHiLoWinFeatureBoard compares
 * the two. The Adding* methods are meant to be called repeatedly with Time.deltaTime, stepping a
 * light down the trail and raising the trail value by one per pass. TrailToIdle and
 * ResetFeatureBoard clear the trail counters and write cashBank to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.IO.Compression;
using Facebook.Unity;

public partial class TrailControllerScript : MonoBehaviour
{
	/// <summary>
	/// Runs every stop and use handler in turn from one Start press. Of those shown here,
	/// FissureVentStop and StopThunderstorm act only when gameState names their feature and do
	/// nothing otherwise.
	/// </summary>
	public void StartButtonFunctions ()
	{
		SpinToMove ();
		StopQuestion ();
		StopSkillContinue ();
		StopCashGambler ();
		StopStoppa ();
		StopTaxi ();
		FissureVentStop ();
		AshCloudStop ();
		StopMagma ();
		StopEruption ();
		StopCashPulse ();
		StopCashShots ();
		UseNextCashShot ();
		StopFeatureShots ();
		UseNextFeatureShot ();
		StopSuperShots ();
		UseNextSuperShot ();
		StopThunderstorm ();
		StopCashBlasts ();
		UseNextCashBlast ();
		StopMegaStreak ();
		StopFeatureSpinner ();
	}

	/// <summary>
	/// Runs every collect and take handler in turn from one Collect press. CollectTrail also
	/// darkens the hi, lo and other buttons before it checks the state.
	/// </summary>
	public void CollectButtonFunctions ()
	{
		CollectTrail ();
		TakeBank ();
		TakeCashShot ();
		TakeFeatureShot ();
		TakeSuperShot ();
		CollectFeatureNudges ();
		CollectCashGambler ();
		TakeCashBlast ();
	}
        
        
	/// <summary>
	/// Shows the remaining lives, pays out once lives reach zero, and then maps fissureVentCount to
	/// the index of the board light for the next attempt. For example, a count of 3 places
	/// board1Pos at light 10. Counts outside 1 to 9 leave board1Pos unchanged.
	/// </summary>
	public void FissureVentUpdate ()
	{
		reelController.lcdText.text = "FISSURE VENT LIVES: " + fissureVentLives;

		// FissureVentWin runs before the position mapping, so board1Pos can still change after the
		// payout has been chosen.
		if (fissureVentLives <= 0)
		{
			FissureVentWin ();
		}
			
		if (fissureVentCount == 1)
		{
			board1Pos = 1;
		}

		if (fissureVentCount == 2)
		{
			board1Pos = 6;
		}

		if (fissureVentCount == 3)
		{
			board1Pos = 10;
		}

		if (fissureVentCount == 4)
		{
			board1Pos = 14;
		}

		if (fissureVentCount == 5)
		{
			board1Pos = 19;
		}

		if (fissureVentCount == 6)
		{
			board1Pos = 22;
		}

		if (fissureVentCount == 7)
		{
			board1Pos = 27;
		}

		if (fissureVentCount == 8)
		{
			board1Pos = 29;
		}

		if (fissureVentCount == 9)
		{
			board1Pos = 34;
		}
	}
        
        
	/// <summary>
	/// Each Stop press is one attempt: Random.Range(1, 101) gives 1 to 100, and the attempt
	/// succeeds when the roll is below fissureVentRandomTarget. With a target of 80, rolls 1 to 79
	/// succeed, a 79% chance.
	/// </summary>
	public void FissureVentStop ()
	{
		if (GameControllerScript.gameState == "FissureVent")
		{
			fissureVentRandom = UnityEngine.Random.Range (1, 101);

			if (fissureVentRandom < fissureVentRandomTarget)
			{
				// The current light is coloured before the count rises, so FissureVentUpdate then
				// moves board1Pos on to the next light.
				boardLights1 [board1Pos].color = yellow;
				SoundEffectsHelper.Instance.YesSound ();
				fissureVentCount++;
				// Each success lowers the target by 7, so the next attempt is harder. In the
				// example above, the second attempt succeeds only on rolls 1 to 72.
				fissureVentRandomTarget -= 7;

				if (fissureVentCount > 9)
				{
					FissureVentWin ();
				}

				// A success restores the full three lives. A miss only subtracts one, and
				// FissureVentUpdate pays out when lives reach zero.
				fissureVentLives = 3;
				FissureVentUpdate ();
			}

			else
			{
				boardLights1 [board1Pos].color = white;
				SoundEffectsHelper.Instance.LoseSound ();
				fissureVentLives--;
				FissureVentUpdate ();
			}
		}
	}

	/// <summary>
	/// Turns the number of lights reached into a bank prize and moves to the AddToBank state. The
	/// prizes are 1, 2, 3, 5, 8, 12, 15 and 20 for counts 2 to 9, and 25 for 10 or more.
	/// </summary>
	public void FissureVentWin ()
	{
		// With fewer than two lights reached, nothing is paid and TrailToIdle ends the feature.
		// None of the later branches match in that case.
		if (fissureVentCount < 2)
		{
			TrailToIdle ();
		}

		if (fissureVentCount == 2)
		{
			reelController.addToBank = 1;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 3)
		{
			reelController.addToBank = 2;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 4)
		{
			reelController.addToBank = 3;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 5)
		{
			reelController.addToBank = 5;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 6)
		{
			reelController.addToBank = 8;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 7)
		{
			reelController.addToBank = 12;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 8)
		{
			reelController.addToBank = 15;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount == 9)
		{
			reelController.addToBank = 20;
			GameControllerScript.gameState = "AddToBank";
		}

		if (fissureVentCount >= 10)
		{
			reelController.addToBank = 25;
			GameControllerScript.gameState = "AddToBank";
		}
	}
        
        
	/// <summary>
	/// The Collect action for trail states takes cash, takes a feature, or adds the red amount to
	/// the bank win. The choice depends on which of the three states is current, and other states
	/// only have their buttons darkened.
	/// </summary>
	public void CollectTrail ()
	{
		hiButton.image.color = blueDark;
		loButton.image.color = blueDark;
		reelController.AllButtonsDark ();
            

		if (GameControllerScript.gameState == "TakeCashOrSuperCash")
		{
			TakeCash ();
		}

		if (GameControllerScript.gameState == "TakeFeatureOrSuperFeature")
		{
			TakeFeature ();
		}

		if (GameControllerScript.gameState == "Shockwave")
		{
			AddRedAmountToBankWin ();
		}
	}

	/// <summary>
	/// Pays out Thunderstorm by adding to the existing addToBank. Each distinct value from 0 to 12
	/// that appears in any of the four amounts adds its prize once.
	/// </summary>
	public void StopThunderstorm ()
	{
		if (GameControllerScript.gameState == "Thunderstorm")
		{
			// Because each value is tested once across all four amounts, repeated values pay once.
			// For example, amounts 3, 3, 7 and 0 add 4 + 12 + 1 = 17, not 21.
			if (thunderstormAmount1 == 0 || thunderstormAmount2 == 0 || thunderstormAmount3 == 0 || thunderstormAmount4 == 0)
			{
				reelController.addToBank = reelController.addToBank + 1;
			}

			if (thunderstormAmount1 == 1 || thunderstormAmount2 == 1 || thunderstormAmount3 == 1 || thunderstormAmount4 == 1)
			{
				reelController.addToBank = reelController.addToBank + 2;
			}

			if (thunderstormAmount1 == 2 || thunderstormAmount2 == 2 || thunderstormAmount3 == 2 || thunderstormAmount4 == 2)
			{
				reelController.addToBank = reelController.addToBank + 3;
			}

			if (thunderstormAmount1 == 3 || thunderstormAmount2 == 3 || thunderstormAmount3 == 3 || thunderstormAmount4 == 3)
			{
				reelController.addToBank = reelController.addToBank + 4;
			}

			if (thunderstormAmount1 == 4 || thunderstormAmount2 == 4 || thunderstormAmount3 == 4 || thunderstormAmount4 == 4)
			{
				reelController.addToBank = reelController.addToBank + 5;
			}

			if (thunderstormAmount1 == 5 || thunderstormAmount2 == 5 || thunderstormAmount3 == 5 || thunderstormAmount4 == 5)
			{
				reelController.addToBank = reelController.addToBank + 7;
			}

			if (thunderstormAmount1 == 6 || thunderstormAmount2 == 6 || thunderstormAmount3 == 6 || thunderstormAmount4 == 6)
			{
				reelController.addToBank = reelController.addToBank + 10;
			}

			if (thunderstormAmount1 == 7 || thunderstormAmount2 == 7 || thunderstormAmount3 == 7 || thunderstormAmount4 == 7)
			{
				reelController.addToBank = reelController.addToBank + 12;
			}

			if (thunderstormAmount1 == 8 || thunderstormAmount2 == 8 || thunderstormAmount3 == 8 || thunderstormAmount4 == 8)
			{
				reelController.addToBank = reelController.addToBank + 15;
			}

			if (thunderstormAmount1 == 9 || thunderstormAmount2 == 9 || thunderstormAmount3 == 9 || thunderstormAmount4 == 9)
			{
				reelController.addToBank = reelController.addToBank + 20;
			}

			if (thunderstormAmount1 == 10 || thunderstormAmount2 == 10 || thunderstormAmount3 == 10 || thunderstormAmount4 == 10)
			{
				reelController.addToBank = reelController.addToBank + 25;
			}

			if (thunderstormAmount1 == 11 || thunderstormAmount2 == 11 || thunderstormAmount3 == 11 || thunderstormAmount4 == 11)
			{
				reelController.addToBank = reelController.addToBank + 30;
			}

			if (thunderstormAmount1 == 12 || thunderstormAmount2 == 12 || thunderstormAmount3 == 12 || thunderstormAmount4 == 12)
			{
				reelController.addToBank = reelController.addToBank + 50;
			}

			SoundEffectsHelper.Instance.WinCashSound ();
			collectButton.image.color = buttonDark;

			// The achievement thresholds compare the whole accumulated addToBank, including any
			// amount it held before this payout.
			if (reelController.addToBank > 100)
			{
				achievementObject.bigWinner = true;
			}
			if (reelController.addToBank > 200)
			{
				achievementObject.superWinner = true;
			}
				
			GameControllerScript.gameState = "AddToBank";
		}
	}

	/// <summary>
	/// Random.Range with integers excludes its upper bound, so the drawn number is 1 to 12
	/// inclusive.
	/// </summary>
	public void SpinningHiLo ()
	{
		hiLoNumber = UnityEngine.Random.Range (1, 13);
	}

	/// <summary>
	/// Compares the newly spun hiLoNumber with previousHiLoNumber in the direction chosen by
	/// gambleHi. The comparison is strict, so an equal number counts as a loss.
	/// </summary>
	public void CheckHiLoWin ()
	{
		if (gambleHi == true)
		{
			if (hiLoNumber > previousHiLoNumber)
			{
				// In cash mode a win sets addingToRed to 1, resets the pause timer and waits in
				// HiLoCashPause. A non-cash win returns to the idle state of the active board.
				if (hiloCashBool == true)
				{
					hiloCashTimer = 0.0f;
					SoundEffectsHelper.Instance.YesSound ();
					addingToRed = 1;
					GameControllerScript.gameState = "HiLoCashPause";
					reelController.lcdText.text = "YES!";
				}

				else
				{
					SoundEffectsHelper.Instance.YesSound ();
					reelController.lcdText.text = "YES!";

					// An activeBoard value other than 1, 2 or 3 leaves gameState unchanged here.
					if (activeBoard == 1)
					{
						GameControllerScript.gameState = "Board1Idle";
					}

					else if (activeBoard == 2)
					{
						GameControllerScript.gameState = "Board2Idle";
					}

					else if (activeBoard == 3)
					{
						GameControllerScript.gameState = "Board3Idle";
					}
					hold2Button.image.color = buttonDark;
					hold3Button.image.color = buttonDark;
					hiButton.image.color = buttonDark;
					loButton.image.color = buttonDark;
				}
			}

			else if (hiloCashBool == true)
			{
				hiloCashTimer = 0.0f;
				SoundEffectsHelper.Instance.LoseSound ();
				reelController.lcdText.text = "LOSE";
				hiloCashBool = false;
				GameControllerScript.gameState = "HiLoCashLosePause";
			}

			else
			{      
				LoseLife ();
			}
		}

		if (gambleHi == false)
		{
			if (hiLoNumber < previousHiLoNumber)
			{
				if (hiloCashBool == true)
				{
					hiloCashTimer = 0.0f;
					SoundEffectsHelper.Instance.YesSound ();
					addingToRed = 1;
					GameControllerScript.gameState = "HiLoCashPause";
					reelController.lcdText.text = "YES!";
				}

				else
				{
					SoundEffectsHelper.Instance.YesSound ();
					reelController.lcdText.text = "YES!";

					if (activeBoard == 1)
					{
						GameControllerScript.gameState = "Board1Idle";
					}

					else if (activeBoard == 2)
					{
						GameControllerScript.gameState = "Board2Idle";
					}

					else if (activeBoard == 3)
					{
						GameControllerScript.gameState = "Board3Idle";
					}
						
					hold2Button.image.color = buttonDark;
					hold3Button.image.color = buttonDark;
					hiButton.image.color = buttonDark;
					loButton.image.color = buttonDark;
				}

			}

			else if (hiloCashBool == true)
			{
				hiloCashTimer = 0.0f;
				SoundEffectsHelper.Instance.LoseSound ();
				reelController.lcdText.text = "LOSE";
				hiloCashBool = false;
				GameControllerScript.gameState = "HiLoCashLosePause";
			}

			else
			{
				LoseLife ();
			}
		}
	}

	/// <summary>
	/// Resolves a hi/lo gamble started from the feature board. A correct call moves to CheckBoard,
	/// and a wrong or equal number costs a life.
	/// </summary>
	public void CheckHiLoWinFeatureBoard ()
	{
		// The forced-win flags are cleared before the result is judged, so they apply to at most
		// one resolution.
		hiloForceWinHiBool = false;
		hiloForceWinLoBool = false;
            
		if (gambleHi == true)
		{
			if (hiLoNumber > previousHiLoNumber)
			{
				SoundEffectsHelper.Instance.WinCashTrailSound ();
				GameControllerScript.gameState = "CheckBoard";

				hold2Button.image.color = buttonDark;
				hold3Button.image.color = buttonDark;
				hiButton.image.color = buttonDark;
				loButton.image.color = buttonDark;
                
                
			}

			else
			{      
				LoseLife ();
			}
		}

		if (gambleHi == false)
		{
			if (hiLoNumber < previousHiLoNumber)
			{
				SoundEffectsHelper.Instance.WinCashTrailSound ();
				GameControllerScript.gameState = "CheckBoard";

				hold2Button.image.color = buttonDark;
				hold3Button.image.color = buttonDark;
				hiButton.image.color = buttonDark;
				loButton.image.color = buttonDark;
			}

			else
			{
				LoseLife ();
			}
		}
	}

	/// <summary>
	/// Accepted only in HiLoCash or HiLoContinue. A 12 blocks a Hi call because no higher number
	/// can be drawn.
	/// </summary>
	public void GambleHi ()
	{
		if (GameControllerScript.gameState == "HiLoCash" || GameControllerScript.gameState == "HiLoContinue")
		{
			if (hiLoNumber != 12)
			{
				gambleHi = true;
				// The shown number becomes the comparison base, and currentSpin restarts at zero
				// for the coming spin.
				previousHiLoNumber = hiLoNumber;
				currentSpin = 0;
                
				// Hold2 is lit together with Hi, and Hold3 together with Lo, so each call lights
				// two buttons.
				hold2Button.image.color = buttonLight;
				hold3Button.image.color = buttonDark;
				hiButton.image.color = buttonLight;
				loButton.image.color = buttonDark;

				// hiloCashBool chooses between the cash and non-cash spinning states, and that
				// choice later decides which CheckHiLoWin branches apply.
				if (hiloCashBool == true)
				{
					GameControllerScript.gameState = "HiLoCashSpinning";
				}

				else
				{
					GameControllerScript.gameState = "HiLoSpinning";
				}
			}
		}
	}

	/// <summary>
	/// Mirrors GambleHi, and a 1 blocks a Lo call because no lower number can be drawn.
	/// </summary>
	public void GambleLo ()
	{
		if (GameControllerScript.gameState == "HiLoCash" || GameControllerScript.gameState == "HiLoContinue")
		{
			if (hiLoNumber != 1)
			{
				gambleHi = false;
				previousHiLoNumber = hiLoNumber;
				currentSpin = 0;
                
				hold2Button.image.color = buttonDark;
				hold3Button.image.color = buttonLight;
				hiButton.image.color = buttonDark;
				loButton.image.color = buttonLight;

				if (hiloCashBool == true)
				{
					GameControllerScript.gameState = "HiLoCashSpinning";
				}

				else
				{
					GameControllerScript.gameState = "HiLoSpinning";
				}
			}
		}
	}

	/// <summary>
	/// The feature-board Hi call is allowed from idle or from any shot-collect state, but only when
	/// no cash, feature or super shots remain to be used.
	/// </summary>
	public void GambleHiFeatureBoard ()
	{
		if (GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "CashShotsCollect")
		{
			if (hiLoNumber != 12 && cashShots == 0 && featureShots == 0 && superShots == 0)
			{
				gambleHi = true;
				previousHiLoNumber = hiLoNumber;
				currentSpin = 0;
                
				GameControllerScript.gameState = "HiLoFeatureBoard";
                
				hold2Button.image.color = buttonLight;
				hold3Button.image.color = buttonDark;
				hiButton.image.color = buttonLight;
				loButton.image.color = buttonDark;
			}
		}
	}

	/// <summary>
	/// Mirrors GambleHiFeatureBoard for a Lo call, and it is blocked when the shown number is 1.
	/// </summary>
	public void GambleLoFeatureBoard ()
	{
		if (GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "CashShotsCollect")
		{
			if (hiLoNumber != 1 && cashShots == 0 && featureShots == 0 && superShots == 0)
			{
				gambleHi = false;
				previousHiLoNumber = hiLoNumber;
				currentSpin = 0;
                
				GameControllerScript.gameState = "HiLoFeatureBoard";
                
				hold2Button.image.color = buttonDark;
				hold3Button.image.color = buttonLight;
				hiButton.image.color = buttonDark;
				loButton.image.color = buttonLight;
			}
		}
	}   

	public void ClearTrail1 ()
	{
	}

	public void ClearTrail2 ()
	{
	}

	public void ClearTrail3 ()
	{
	}

	/// <summary>
	/// Blinks the icon of the feature that gameState names, using indices 0 to 7 of
	/// featureShotsImage. The icon is opaque while flashTimer is below half of flashTimerMax and
	/// 30% opaque otherwise.
	/// </summary>
	public void FlashFeature ()
	{
		if (GameControllerScript.gameState == "SpinAWin")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [0].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [0].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "OpenCoffin")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [1].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [1].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "StoppaFruit")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [2].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [2].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "StepToNearestWin")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [3].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [3].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "CashFlash")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [4].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [4].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "CashGambler")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [5].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [5].SetTransparency (0.3f);
			}
		}

		if (GameControllerScript.gameState == "CashPulse")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [6].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [6].SetTransparency (0.3f);
			}
		}

		// Both the start state and the running state of this feature flash the same icon, index 7.
		if (GameControllerScript.gameState == "ReelSkillv2" || GameControllerScript.gameState == "ReelSkillv2Start")
		{
			if (flashTimer < flashTimerMax / 2)
			{
				featureShotsImage [7].SetTransparency (1f);
			}

			else
			{
				featureShotsImage [7].SetTransparency (0.3f);
			}
		}
	}

	public void CheckTrailLights ()
	{
	}
                
	/// <summary>
	/// Sets featurePickerAmount to 12 each time. The best-nudge text is updated only when the state
	/// is Trail3.
	/// </summary>
	public void StartFeatureTrail ()
	{
		if (GameControllerScript.gameState == "Trail3")
		{
			reelController.SetBestNudgeWinText ();
		}
            
		featurePickerAmount = 12;
	}

	/// <summary>
	/// Ends a feature and returns to normal play. It clears the holds, trail counters and feature
	/// lights, stops the feature music, saves the game, and then moves to GoToGameOver or Idle
	/// depending on the plays remaining.
	/// </summary>
	public void TrailToIdle ()
	{
		reelController.goingRed = false;
		reelController.autoNudgeButtonText.text = "AUTO\nNUDGE";
            
		reelController.AllButtonsDark ();
		gameController.ShowReelCanvas ();
		reelController.startButtonText.text = "START";
		reelController.autoWinAfterNudgesBool = false;
		reelController.hold1 = false;
		reelController.hold2 = false;
		reelController.hold3 = false;
        
		reelController.addToTrail1 = 0;


		// The bank text is rewritten only when the bank is empty, so any other balance keeps the
		// text it already shows.
		if (cashBank == 0f)
		{
            cashBankText.text = "£0.00";
		}

        // cashBank is written to PlayerPrefs before SaveGame runs, and the trail values are
        // cleared before that call.
        PlayerPrefs.SetFloat("CashBank", cashBank);

		GameControllerScript.trail1 = 0;

		reelController.CheckTrailLights ();
		SoundEffectsHelper.Instance.StopFeatureMusic ();
		blueTrail = 0;
		blueTrailSuper = 0;
		redTrail = 0;
		redTrailSuper = 0;
		pounds = 0;
		bonus = 0;
		hearts = 0;
		extraLife = false;
		ClearFeatureLights ();
        
		gameController.SaveGame ();
        
		// Zero or negative plays both lead to the game-over state.
		if (GameControllerScript.plays <= 0)
		{
			GameControllerScript.gameState = "GoToGameOver";
		}

		else
		{
			GameControllerScript.gameState = "Idle";
		}
        
		showFeatureShots = true;
	}
        
	/// <summary>
	/// Does the same reset as ResetFeatureBoardKeepMusic and also stops the feature music first.
	/// </summary>
	public void ResetFeatureBoard ()
	{
        SoundEffectsHelper.Instance.StopFeatureMusic();
		ResetFeatureBoardKeepMusic();
	}
        
	/// <summary>
	/// Clears the holds, trail values and feature lights, and turns all six buttons dark red. It
	/// does not change gameState, save the game or stop the music.
	/// </summary>
	public void ResetFeatureBoardKeepMusic ()
	{
		reelController.startButtonText.text = "START";
		ClearFeatureLights ();
		reelController.autoWinAfterNudgesBool = false;
		reelController.hold1 = false;
		reelController.hold2 = false;
		reelController.hold3 = false;
		reelController.addToTrail1 = 0;
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		hiButton.image.color = redDark;
		loButton.image.color = redDark;

		if (cashBank == 0f)
        {
			cashBankText.text = "£0.00";
		}

        PlayerPrefs.SetFloat("CashBank", cashBank);
            
		GameControllerScript.trail1 = 0;

		reelController.CheckTrailLights ();
		blueTrail = 0;
		blueTrailSuper = 0;
		redTrail = 0;
		redTrailSuper = 0;
		pounds = 0;
		bonus = 0;
		hearts = 0;
		extraLife = false;
	}
        
	public void ClearAllTrails ()
	{
	}

	/// <summary>
	/// Each time the scaled timer passes 1, one step runs: the lamp at addingToTrailCounter lights
	/// fully, the lamp above it dims, and the counter moves down one. This makes a light appear to
	/// fall from lamp 5 to the current streak.
	/// </summary>
	public void AddingToStreak ()
	{
		//in use. ADDING TO STREAK.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			// The sound plays only on the top lamp, so it plays once per descent.
			if (addingToTrailCounter >= 5)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			streakImage [addingToTrailCounter].SetTransparency (1f);

			// Lamp 5 has no lamp above it, so nothing is dimmed on the first step. The step also
			// requires the counter to be at or above the streak so that lamps already earned are
			// left lit.
			if (addingToTrailCounter >= streak && addingToTrailCounter < 5)
			{
				streakImage [addingToTrailCounter + 1].SetTransparency (0.5f);
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			// Once the light has landed on the lamp at index streak, that lamp stays lit, streak
			// rises by one, one pending point is used up, and the counter goes back to 5. For
			// example, with streak 2, lamps 5, 4, 3 and 2 are visited, then streak becomes 3.
			if (addingToTrailCounter < 0 || addingToTrailCounter < streak)
			{
				streak++;
				addingToStreak--;
				addingToTrailCounter = 5;
			}
		}
	}

	/// <summary>
	/// Works the same way as AddingToStreak on featureLights, with 11 lamps (indices 0 to 10). The
	/// falling light is blue, and blueTrail rises by one for each descent.
	/// </summary>
	public void AddingToBlue ()
	{
		//in use. ADDING TO BLUE TRAIL.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			if (addingToTrailCounter >= 10)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			featureLights [addingToTrailCounter].color = blueLight;
			featureLights [addingToTrailCounter].SetTransparency (1f); 

			if (addingToTrailCounter >= blueTrail && addingToTrailCounter < 10)
			{
				featureLights [addingToTrailCounter + 1].color = white;
				featureLights [addingToTrailCounter + 1].SetTransparency (0.5f); 
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			if (addingToTrailCounter < 0 || addingToTrailCounter < blueTrail)
			{
				blueTrail++;
				addingToBlue--;
				addingToTrailCounter = 10;
			}
		}
	}

	/// <summary>
	/// Drops an orange light from lamp 10 to blueTrailSuper. The lamp it leaves returns to blue if
	/// it is below blueTrail and to dim white otherwise, so the normal blue trail stays visible
	/// under the moving light.
	/// </summary>
	public void AddingToBlueSuper ()
	{
		//in use. ADDING TO BLUE TRAIL.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			if (addingToTrailCounter >= 10)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			featureLights [addingToTrailCounter].color = orange;
			featureLights [addingToTrailCounter].SetTransparency (1f); 

			if (addingToTrailCounter >= blueTrailSuper && addingToTrailCounter < 10)
			{
				addingToTrailCounterAbove = addingToTrailCounter + 1;

				if (addingToTrailCounterAbove >= blueTrail)
				{
					featureLights [addingToTrailCounterAbove].color = white;
					featureLights [addingToTrailCounterAbove].SetTransparency (0.5f); 
				}

				else
				{
					featureLights [addingToTrailCounterAbove].color = blueLight;
					featureLights [addingToTrailCounterAbove].SetTransparency (1f); 
				}
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			if (addingToTrailCounter < 0 || addingToTrailCounter < blueTrailSuper)
			{
				blueTrailSuper++;
                    
				// When the super trail catches up with the blue trail, blueTrail is raised with
				// it, so blueTrail is never below blueTrailSuper after a descent.
				if (blueTrailSuper >= blueTrail)
				{
					blueTrail = blueTrailSuper;
				}

				addingToBlueSuper--;
				addingToTrailCounter = 10;
			}
		}
	}

	/// <summary>
	/// Works the same way as AddingToBlue on cashLights, using blueLightCash as the lit colour, and
	/// raises redTrail once per descent.
	/// </summary>
	public void AddingToRed ()
	{
		//in use. ADDING TO RED TRAIL.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			if (addingToTrailCounter >= 10)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			cashLights [addingToTrailCounter].color = blueLightCash;
			cashLights [addingToTrailCounter].SetTransparency (1f); 

			if (addingToTrailCounter >= redTrail && addingToTrailCounter < 10)
			{
				cashLights [addingToTrailCounter + 1].color = white;
				cashLights [addingToTrailCounter + 1].SetTransparency (0.5f); 
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			if (addingToTrailCounter < 0 || addingToTrailCounter < redTrail)
			{
				redTrail++;
				addingToRed--;
				addingToTrailCounter = 10;
			}
		}

		// After the 11th descent, lamps 0 to 10 are all lit and the jackpot starts. This check
		// runs on every call, outside the timer step.
		if (redTrail == 11)
		{
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot ();
			GameControllerScript.jackpotRepeat = true;
		}
	}

	/// <summary>
	/// Drops a red light onto cashLights down to redTrailSuper. The lamp above returns to its
	/// normal lit colour or dims, and redTrail is raised whenever the super trail reaches it.
	/// </summary>
	public void AddingToRedSuper ()
	{
		//in use. ADDING TO RED TRAIL.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			if (addingToTrailCounter >= 10)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			cashLights [addingToTrailCounter].color = redLight;
			cashLights [addingToTrailCounter].SetTransparency (1f); 

			if (addingToTrailCounter >= redTrailSuper && addingToTrailCounter < 10)
			{
				addingToTrailCounterAbove = addingToTrailCounter + 1;
                    
				if (addingToTrailCounterAbove >= redTrail)
				{
					cashLights [addingToTrailCounterAbove].color = white;
					cashLights [addingToTrailCounterAbove].SetTransparency (0.5f); 
				}

				else
				{
						
					cashLights [addingToTrailCounterAbove].color = blueLightCash;
					cashLights [addingToTrailCounterAbove].SetTransparency (1f); 
				}
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			if (addingToTrailCounter < 0 || addingToTrailCounter < redTrailSuper)
			{
				redTrailSuper++;
                    
				if (redTrailSuper >= redTrail)
				{
					redTrail = redTrailSuper;
				}

				addingToRedSuper--;
				addingToTrailCounter = 10;
			}
		}

		// Here the jackpot is triggered by the super trail reaching 11, not by redTrail.
		if (redTrailSuper == 11)
		{
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot ();
			GameControllerScript.jackpotRepeat = true;
		}
	}

	/// <summary>
	/// Moves one light down both the feature and cash trails together. The stop point and the
	/// dimming test use blueTrail alone, so red lamps follow the same rows as blue.
	/// </summary>
	public void AddingToRedAndBlue ()
	{
		//in use. ADDING TO RED AND BLUE TRAILS.
		addingToTrailTimer += Time.deltaTime * addingToTrailsSpeed;

		if (addingToTrailTimer > 1 && addingToTrailCounter >= 0)
		{
			if (addingToTrailCounter >= 10)
			{
				SoundEffectsHelper.Instance.AddToTrailSound ();
			}

			featureLights [addingToTrailCounter].color = blueLight;
			featureLights [addingToTrailCounter].SetTransparency (1f); 

			cashLights [addingToTrailCounter].color = blueLightCash;
			cashLights [addingToTrailCounter].SetTransparency (1f); 

			if (addingToTrailCounter >= blueTrail && addingToTrailCounter < 10)
			{
				featureLights [addingToTrailCounter + 1].color = white;
				featureLights [addingToTrailCounter + 1].SetTransparency (0.5f); 
				cashLights [addingToTrailCounter + 1].color = white;
				cashLights [addingToTrailCounter + 1].SetTransparency (0.5f); 
			}

			addingToTrailTimer = 0;
			addingToTrailCounter--;
                
			// Each finished descent advances both trails by one and uses up one pending point from
			// each.
			if (addingToTrailCounter < 0 || addingToTrailCounter < blueTrail)
			{
				blueTrail++;
				addingToBlue--;
				redTrail++;
				addingToRed--;
				addingToTrailCounter = 10;
			}
		}

		if (redTrail == 11)
		{
			SoundEffectsHelper.Instance.StopFeatureMusic ();
			reelController.StartJackpot ();
			GameControllerScript.jackpotRepeat = true;
		}
	}
}
