/*
 * Runs the idle hand-off and the cash-win features of a three-reel fruit machine through string
 * states kept in GameControllerScript.gameState, which other code reads to choose what runs next.
 * Going idle resets buttons, lamps and holds and saves the game. It then rolls in turn for a nudge
 * round, an idle hold offer and a held trail, and checks for game over last so that check
 * overrides every earlier state. The Spin A Win, Win Series and Win Spins starts each pick a
 * payout, set target reel stops and spin counters, and hand over to a per-call routine that drives
 * the reels to the target and cycles auto nudges. A check confirms reel 1 landed, the winnings
 * routines count the payout into a running total one unit per tick, and a two-second pause moves
 * that total into addToBank.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour
{
    #region Multiple Functions

    /// <summary>
    /// Returns the machine to idle after a spin or feature and decides what the player is offered
    /// next. Each roll below writes gameState, and later steps can overwrite earlier ones in this
    /// order: nudge roll, hold roll, CheckForTrailHeld, then the game-over check. The last step
    /// that fires decides the state.
    /// </summary>
    public void GoToIdle()
    {
        // Update achievements data and check for completion of any
        achievementObject.CheckAchievements();

        // Reset the button text showing the trail held
        autoNudgeButtonText.text = "AUTO\nNUDGE";

        // Close the board from lights out feature
        if (GameControllerScript.currentCanvas == "FeatureBoard")
        {
            // Only switches canvas when the feature board is showing, so a normal spin that ends
            // on the reel canvas is not redrawn.
            gameController.ShowReelCanvas();
        }

        // Reset buttons 
        autoNudgeButton.image.color = redDark;
        startButtonText.text = "START";

        // Clear all current feature lights from the LCD
        trailController.ClearFeatureLights();

        // Reset idle timer for next bonus, now started every time we reach idle
        idleStartTimer = 0f;

        // Save the stats to save file
        gameController.SaveGame();


        // Reset nudges lights ( but not lcd light as we may need it for nudges )
        nudgesTitleImage.color = redDark;
        // nudgesImage must hold at least five entries. All five lamps are dimmed, while the LCD
        // text is kept for a nudge round that may start below.
        for (int i = 0; i < 5; i++)
        {
            nudgesImage[i].color = redDark;
        }       

        // Stop any feature music as we go to Idle
        SoundEffectsHelper.Instance.StopFeatureMusic();

        // Hold buttons, back to normal as we go to idle
        hold1Button.image.color = redDark;
        hold2Button.image.color = redDark;
        hold3Button.image.color = redDark;

        // Hold buttons false as we enter idle ready for new hold 
        hold1 = false;
        hold2 = false;
        hold3 = false;

        // Nudges
        // Random number to check for chance of nudges
        randomNudges = Random.Range(1, 101);

        // Random.Range with int bounds excludes the upper one, so randomNudges is 1 to 100 and the
        // chance is one percent below nudgeRate. For example, a nudgeRate of 20 lets the values 1
        // to 19 through, which is 19 percent. The hadNudges guard allows one round per sequence,
        // and no round is offered when no plays remain.
        if (randomNudges < nudgeRate && !hadNudges && GameControllerScript.plays > 0)
        {
            // Holds are cleared first so the nudge round starts with all three reels free.
            Clear3Holds();
            //Nudge roundel logic, only get nudge once per sequence
            // Do nudge round

            justHadNudges = true;

            // Set to 1 here, so the adding-nudges branch below is the one taken.
            nudgeType = 1;

            if (nudgeType == 1)
            {              

                randomNumber = Random.Range(1, 101);
                if (randomNumber < 10)
                {
                    nudgesToAdd = 5;
                }
                else if (randomNumber < 15)
                {
                    nudgesToAdd = 4;
                }
                else if (randomNumber < 30)
                {
                    nudgesToAdd = 3;
                }
                else if (randomNumber < 60)
                {
                    nudgesToAdd = 2;
                }
                else if (randomNumber < 101)
                {
                    nudgesToAdd = 1;
                }
                // The int bounds give 1 to 5, and this draw is the value nudgesToAdd carries into
                // the lines below.
                nudgesToAdd = Random.Range(1, 6);

                // The drawn count sits in GameControllerScript.nudges only while CheckWinForNudges
                // runs. Afterwards nudges is set back to 1 before the adding state begins.
                GameControllerScript.nudges = nudgesToAdd;
                CheckWinForNudges();
                GameControllerScript.nudges = 1;
                firstNudgeToAdd = true;
                // Start the fanfare music

                lcdText.text = "ADDING NUDGES";
                nudgesTitleImage.color = redLight;

                SoundEffectsHelper.Instance.StartToAddNudgesSound();
                // The AddingNudges state takes over from here. hadNudges is set so a later call
                // cannot open a second round in the same sequence.
                GameControllerScript.gameState = "AddingNudges";
                hadNudges = true;
            }
            if (nudgeType == 2)
            {
                // Type 2 nudges ( nudgesInfinite )
                GameControllerScript.gameState = "RandomNudges";
                lcdText.text = "RANDOM NUDGES";
                GameControllerScript.nudges = 1;
                hadNudges = true;
            }
            if (nudgeType == 3)
            {
                // Type 3 nudges ( skill stop ) 
                GameControllerScript.gameState = "SkillNudges";
                lcdText.text = "SKILL NUDGES";
                GameControllerScript.nudges = 1;
                hadNudges = true;
            }
        }
        else
        {
            // With no round rolled, hadNudges is still marked so the hold and trail checks below
            // can run. Any nudges left over keep the machine in the Nudges state, and because
            // those checks need nudges below 1, they are skipped.
            hadNudges = true;
            if (GameControllerScript.nudges > 0)
            {
                GameControllerScript.gameState = "Nudges";
            }
        }
        // IDLE STATE START
        if (hadNudges && GameControllerScript.nudges < 1 && justHadNudges)
        {
            // have just had nudge sequence so hold random number to prevent multiple holds
            holdingRandom = Random.Range(1, 100);

            // First we need to check what sort of wins we got, this will affect our chances of holds.
            autoWinAfterNudgesValue = 0;
            // autoWinAfterNudgesValue was zeroed just before this call, so a value from an earlier
            // pass cannot leak into the branch choice below.
            autoWinAfterNudgesCheckValue();

            // holdingRandom comes from Random.Range(1, 100), so it is 1 to 99. The value 100 is
            // tested first as its own case, with a 19 in 99 hold chance. Below that the chance
            // falls as the value rises: 49 in 99 up to 4, 29 up to 7, 14 up to 9 and 4 at exactly
            // 10. A value of 0 falls in the up-to-4 band. Values from 11 to 99, or above 100, set
            // no state here.
            if (autoWinAfterNudgesValue == 100)
            {
                if (holdingRandom < 20)
                {
                    // Offering a hold sets holding to 1 and prompts on the LCD. The Idle branches
                    // leave the LCD text as it was.
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    GameControllerScript.gameState = "Idle";
                }
            }
            else if (autoWinAfterNudgesValue <= 4)
            {
                if (holdingRandom < 50)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    GameControllerScript.gameState = "Idle";
                }
            }
            else if (autoWinAfterNudgesValue <= 7)
            {
                if (holdingRandom < 30)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    GameControllerScript.gameState = "Idle";
                }
            }
            else if (autoWinAfterNudgesValue <= 9)
            {
                if (holdingRandom < 15)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    GameControllerScript.gameState = "Idle";
                }
            }
            else if (autoWinAfterNudgesValue <= 10)
            {
                if (holdingRandom < 5)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    GameControllerScript.gameState = "Idle";
                }
            }
        }
        else if (hadNudges && GameControllerScript.nudges < 1 && !justHadNudges)
        {
            // Counts idle arrivals that did not follow a nudge round, and each count has its own
            // hold odds. This method never lowers the counter. holdingRandom is again 1 to 99.
            holdsInARow++;
            holdingRandom = Random.Range(1, 100);
            // First arrival: values 1 to 19 offer the hold, a 19 in 99 chance. Otherwise holds are
            // cleared so nothing held carries into the next spin.
            if (holdsInARow == 1)
            {
                if (holdingRandom < 20)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    Clear3Holds();
                    GameControllerScript.gameState = "Idle";
                }
            }
            // Second arrival: values 51 to 99 offer the hold, a 49 in 99 chance. These are
            // separate ifs, but the counter is only read inside them, so at most one fires per
            // call.
            if (holdsInARow == 2)
            {
                if (holdingRandom > 50)
                {
                    GameControllerScript.gameState = "IdleHold";
                    lcdText.text = "HOLD ANY REEL";
                    holding = 1;
                }
                else
                {
                    Clear3Holds();
                    GameControllerScript.gameState = "Idle";
                }
            }
            if (holdsInARow == 3)
            {
                // Third arrival: the odds depend on holdingValue2 and fall as it rises. They are
                // 69 in 99 up to 4, 49 up to 7, 19 up to 9, 9 at exactly 10, and 49 when it is
                // exactly 100. Values from 11 to 99 set no state in this block.
                if (holdingValue2 <= 4)
                {
                    if (holdingRandom > 30)
                    {
                        GameControllerScript.gameState = "IdleHold";
                        lcdText.text = "HOLD ANY REEL";
                        holding = 1;
                    }
                    else
                    {
                        Clear3Holds();
                        GameControllerScript.gameState = "Idle";
                    }
                }
                else if (holdingValue2 <= 7)
                {
                    if (holdingRandom > 50)
                    {
                        GameControllerScript.gameState = "IdleHold";
                        lcdText.text = "HOLD ANY REEL";
                        holding = 1;
                    }
                    else
                    {
                        Clear3Holds();
                        GameControllerScript.gameState = "Idle";
                    }
                }
                else if (holdingValue2 <= 9)
                {
                    if (holdingRandom > 80)
                    {
                        GameControllerScript.gameState = "IdleHold";
                        lcdText.text = "HOLD ANY REEL";
                        holding = 1;
                    }
                    else
                    {
                        Clear3Holds();
                        GameControllerScript.gameState = "Idle";
                    }
                }
                else if (holdingValue2 <= 10)
                {
                    if (holdingRandom > 90)
                    {
                        GameControllerScript.gameState = "IdleHold";
                        lcdText.text = "HOLD ANY REEL";
                        holding = 1;
                    }
                    else
                    {
                        Clear3Holds();
                        GameControllerScript.gameState = "Idle";
                    }
                }
                else if (holdingValue2 == 100)
                {
                    if (holdingRandom > 50)
                    {
                        GameControllerScript.gameState = "IdleHold";
                        lcdText.text = "HOLD ANY REEL";
                        holding = 1;
                    }
                    else
                    {
                        Clear3Holds();
                        GameControllerScript.gameState = "Idle";
                    }
                }
            }
            // The fourth arrival forces idle with holds cleared and the LCD blanked. From the
            // fifth arrival on, no branch in this block matches.
            if (holdsInARow == 4)
            {
                Clear3Holds();
                lcdText.text = string.Empty;
                GameControllerScript.gameState = "Idle";
            }

        }
        // Do trail held chance and feature lights : only if we havent had a bonus in x spins
        CheckForTrailHeld();
        // Checked last so any state chosen above, including IdleHold or Nudges, is replaced by
        // game over once plays have run out.
        if (GameControllerScript.plays <= 0)
        {
            GameControllerScript.gameState = "GoToGameOver";
        }
    }

    /// <summary>
    /// Rolls once whether the feature trail position is kept. The odds drop as the trail advances
    /// and rise after a long run without a feature.
    /// </summary>
    void CheckForTrailHeld()
    {
        // Runs only when it has not already run, the trail is below 11, plays remain, and the
        // nudge step is done with no nudges pending. checkedForTrailHeld is set at once, so
        // repeated calls do not reroll until other code clears it.
        if (!checkedForTrailHeld && GameControllerScript.trail1 < 11 && GameControllerScript.plays > 0 && hadNudges && GameControllerScript.nudges < 1)
        {
            checkedForTrailHeld = true;
            // trailHeldRandom is 1 to 100 and trailHeld starts at 0, so a trail at 0 or below
            // matches no band and is never held.
            trailHeldRandom = Random.Range(1, 101);
            trailHeld = 0;
            // There are three bands, for trail 1 to 4, 5 to 8 and 9 to 10. Each has a higher
            // chance when spinsWithoutFeature is above 8: 94 or 79 percent, then 69 or 49, then 29
            // or 14. For example, trail1 at 6 after 10 featureless spins is held on rolls 1 to 69.
            if (GameControllerScript.trail1 > 0 && GameControllerScript.trail1 < 5)
            {
                if (spinsWithoutFeature > 8)
                {
                    if (trailHeldRandom < 95)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
                else
                {
                    if (trailHeldRandom < 80)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
            }
            if (GameControllerScript.trail1 >= 5 && GameControllerScript.trail1 < 9)
            {
                if (spinsWithoutFeature > 8)
                {
                    if (trailHeldRandom < 70)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
                else
                {
                    if (trailHeldRandom < 50)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
            }
            if (GameControllerScript.trail1 >= 9)
            {
                if (spinsWithoutFeature > 8)
                {
                    if (trailHeldRandom < 30)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
                else
                {
                    if (trailHeldRandom < 15)
                    {
                        trailHeld = 1;
                    }
                    else
                    {
                        // No holds value, no hold
                    }
                }
            }
            // TRAIL HELD
            if (trailHeld > 0)
            {
                // Trail  held, show on lcd        
                trailHeldText.color = redLight;
                // The held trail is only shown here, through text colour, the flash flag and a
                // sound. gameState stays as GoToIdle set it.
                trailHeldFlashBool = true;
                SoundEffectsHelper.Instance.TrailHeldSound();
            }
            else
            {
                // When the trail is not held, the trail lights are refreshed, holds cleared and
                // the LCD blanked. The state is then forced to Idle, which cancels any IdleHold
                // offered earlier in GoToIdle.
                trailHeldText.color = alphaFull;
                CheckTrailLights();
                Clear3Holds();
                lcdText.text = string.Empty;
                GameControllerScript.gameState = "Idle";
            }
        }
        // IDLE STATE END
    }

    /// <summary>
    /// Performs the same idle reset as GoToIdle but skips the achievements check and the nudge,
    /// hold and trail rolls, going straight to Idle or to game over. It also clears cashBankWon and
    /// dims the add-plays and options buttons, which GoToIdle leaves alone.
    /// </summary>
    public void GoToIdleNoHoldNudges()
    {
        cashBankWon = false;
        autoNudgeButtonText.text = "AUTO\nNUDGE"; // reset here to stop bug if player insert cash when shows trail held
        if (GameControllerScript.currentCanvas == "FeatureBoard")
        {
            gameController.ShowReelCanvas();
        }
        autoNudgeButton.image.color = redDark;
        startButtonText.text = "START";



        // Clear all current feature lights from the LCD
        trailController.ClearFeatureLights();

        // Reset idle timer for next bonus, now started every time we reach idle
        idleStartTimer = 0f;

        // Marking hadNudges here means a later GoToIdle in the same sequence skips the nudge roll.
        hadNudges = true;

        // Save the stats to save file
        gameController.SaveGame();


        // Reset nudges lights
        nudgesTitleImage.color = redDark;
        for (int i = 0; i < 5; i++)
        {
            nudgesImage[i].color = redDark;
        }      

        // Stop any feature music as we go to Idle
        SoundEffectsHelper.Instance.StopFeatureMusic();

        // Hold buttons, back to normal as we go to idle
        hold1Button.image.color = redDark;
        hold2Button.image.color = redDark;
        hold3Button.image.color = redDark;
        addPlaysButton.image.color = redDarkish;
        optionsButton.image.color = redDarkish;

        // Hold buttons false as we enter idle ready for new hold 
        hold1 = false;
        hold2 = false;
        hold3 = false;


        // Set unconditionally, then replaced by game over as the final step when no plays remain.
        GameControllerScript.gameState = "Idle";
        if (GameControllerScript.plays <= 0)
        {
            GameControllerScript.gameState = "GoToGameOver";
        }
    }

    /// <summary>
    /// Clears holds only in the two states where holding is live. In IdleHold the cancel sound
    /// plays only when at least one hold was set. In SuperHold all three super holds are cleared
    /// and the sound plays every time.
    /// </summary>
    public void CancelHold()
    {
        if (GameControllerScript.gameState == "IdleHold")
        {
            if (hold1 || hold2 || hold3)
            {
                hold1 = false;
                hold2 = false;
                hold3 = false;
                SoundEffectsHelper.Instance.CancelSound();
            }
        }
        if (GameControllerScript.gameState == "SuperHold")
        {
            superHoldHold1 = false;
            superHoldHold2 = false;
            superHoldHold3 = false;
            SoundEffectsHelper.Instance.CancelSound();
        }
    }

    /// <summary>
    /// Player stop during the bonus: holds are dropped and the state moves to BonusStopPause. In
    /// any other state the press does nothing.
    /// </summary>
    public void BonusStop()
    {
        if (GameControllerScript.gameState == "Bonus")
        {
            hold1 = false;
            hold2 = false;
            hold3 = false;
            SoundEffectsHelper.Instance.PickSound();
            GameControllerScript.gameState = "BonusStopPause";
        }
    }

    /// <summary>
    /// Ends the BigShot feature by running the full idle sequence, then CheckIfTrailActive, so that
    /// check sees the state GoToIdle leaves.
    /// </summary>
    public void BigShotStop()
    {
        if (GameControllerScript.gameState == "BigShot")
        {
            GoToIdle();
            CheckIfTrailActive();
        }
    }

    #endregion

    

    #region Feature Stuff

    // Spin A Win ! start
    public void SpinAWinStart()
    {
        // Picks the Spin A Win amount: 2 to 4 with the super feature and 1 to 4 otherwise, since
        // the int upper bound is excluded. With the super feature the amount 1 cannot come up.
        if (trailController.superFeature)
        {
            spinAWinAmount = Random.Range(2, 5);
        }
        else
        {
            spinAWinAmount = Random.Range(1, 5);
        }

        // Maps the amount to a reel stop: 1 gives 4 and 2 gives 1. For 3 the stop is 5, while 4
        // first gets 5 and then 3 from the second test, so the overlapping >= tests work as a
        // ladder.
        if (spinAWinAmount == 1)
        {
            spinAWinReelPos = 4;
        }
        if (spinAWinAmount == 2)
        {
            spinAWinReelPos = 1;
        }
        if (spinAWinAmount >= 3)
        {
            spinAWinReelPos = 5;
        }
        if (spinAWinAmount >= 4)
        {
            spinAWinReelPos = 3;
        }

        // This spin setup is repeated in the two other starts. Collect and start are dimmed, each
        // reel gets autoWinSpinLength, and the counters reset. spinAWinStarted makes the next spin
        // routine first drive the reels to their targets.
        collectButton.image.color = redDark;
        startButton.image.color = redDark;
        // Continue on reel spin State
        spinLength1 = autoWinSpinLength;
        spinLength2 = autoWinSpinLength;
        spinLength3 = autoWinSpinLength;
        currentSpin1 = 0f;
        currentSpin2 = 0f;
        currentSpin3 = 0f;
        spinSpeed = 50;
        spinAWinStarted = true;
        spinAWinTimer = 0f;
        GameControllerScript.gameState = "SpinAWin";

    }

    /// <summary>
    /// Picks a win size for one spin of the streak, with a range that rises with
    /// trailController.streak. The LCD line is written before the pick and shows the running total
    /// so far.
    /// </summary>
    public void WinSeriesStart()
    {
        lcdText.text = "STREAK WINNINGS: £" + winSeriesWinnings;
        // Because the int upper bound is excluded, streak 1 gives 1 to 5, 2 gives 2 to 5, 3 gives
        // 3 to 6, 4 gives 4 to 7, 5 gives 5 to 8 and 6 gives 5 to 9. A streak outside 1 to 6 keeps
        // winSeriesAmount from the previous pick.
        if (trailController.streak == 1) // 1
        {
            winSeriesAmount = Random.Range(1, 6);
        }
        if (trailController.streak == 2) // 2
        {
            winSeriesAmount = Random.Range(2, 6);
        }
        if (trailController.streak == 3) // 3
        {
            winSeriesAmount = Random.Range(3, 7);
        }
        if (trailController.streak == 4) // 4
        {
            winSeriesAmount = Random.Range(4, 8);
        }
        if (trailController.streak == 5) // 5
        {
            winSeriesAmount = Random.Range(5, 9);
        }
        if (trailController.streak == 6) // 6
        {
            winSeriesAmount = Random.Range(5, 10);
        }

        // Each amount puts all three reels on one stop and takes its payout from winValue1 to
        // winValue9. Only amount 9 uses three different stops, and here it is reachable only at
        // streak 6.
        if (winSeriesAmount == 1)
        {
            spinAWinReel1Pos = 4;
            spinAWinReel2Pos = 4;
            spinAWinReel3Pos = 4;
            winSeriesToAddWinnings = winValue1;
        }
        if (winSeriesAmount == 2)
        {
            spinAWinReel1Pos = 1;
            spinAWinReel2Pos = 1;
            spinAWinReel3Pos = 1;
            winSeriesToAddWinnings = winValue2;
        }
        if (winSeriesAmount == 3)
        {
            spinAWinReel1Pos = 5;
            spinAWinReel2Pos = 5;
            spinAWinReel3Pos = 5;
            winSeriesToAddWinnings = winValue3;
        }
        if (winSeriesAmount == 4)
        {
            spinAWinReel1Pos = 3;
            spinAWinReel2Pos = 3;
            spinAWinReel3Pos = 3;
            winSeriesToAddWinnings = winValue4;
        }
        if (winSeriesAmount == 5)
        {
            spinAWinReel1Pos = 16;
            spinAWinReel2Pos = 16;
            spinAWinReel3Pos = 16;
            winSeriesToAddWinnings = winValue5;
        }
        if (winSeriesAmount == 6)
        {
            spinAWinReel1Pos = 9;
            spinAWinReel2Pos = 9;
            spinAWinReel3Pos = 9;
            winSeriesToAddWinnings = winValue6;
        }
        if (winSeriesAmount == 7)
        {
            spinAWinReel1Pos = 0;
            spinAWinReel2Pos = 0;
            spinAWinReel3Pos = 0;
            winSeriesToAddWinnings = winValue7;
        }
        if (winSeriesAmount == 8)
        {
            spinAWinReel1Pos = 8;
            spinAWinReel2Pos = 8;
            spinAWinReel3Pos = 8;
            winSeriesToAddWinnings = winValue8;
        }
        if (winSeriesAmount == 9)
        {
            spinAWinReel1Pos = 25;
            spinAWinReel2Pos = 22;
            spinAWinReel3Pos = 18;
            winSeriesToAddWinnings = winValue9;
        }

        collectButton.image.color = redDark;
        startButton.image.color = redDark;
        // Continue on reel spin State
        spinLength1 = autoWinSpinLength;
        spinLength2 = autoWinSpinLength;
        spinLength3 = autoWinSpinLength;
        currentSpin1 = 0f;
        currentSpin2 = 0f;
        currentSpin3 = 0f;
        spinSpeed = 50;
        spinAWinStarted = true;
        spinAWinTimer = 0f;
        GameControllerScript.gameState = "WinSeries";

    }

    /// <summary>
    /// Works like WinSeriesStart except the amount is not tied to a streak level.
    /// </summary>
    public void WinSpinsStart()
    {
        lcdText.text = "WINSPINS WINNINGS: £" + winSeriesWinnings;
        // Draws 1 to 9 with equal odds, so every payout band, including amount 9, can come up on
        // any spin.
        winSeriesAmount = Random.Range(1, 10);
        if (winSeriesAmount == 1)
        {
            spinAWinReel1Pos = 4;
            spinAWinReel2Pos = 4;
            spinAWinReel3Pos = 4;
            winSeriesToAddWinnings = winValue1;
        }
        if (winSeriesAmount == 2)
        {
            spinAWinReel1Pos = 1;
            spinAWinReel2Pos = 1;
            spinAWinReel3Pos = 1;
            winSeriesToAddWinnings = winValue2;
        }
        if (winSeriesAmount == 3)
        {
            spinAWinReel1Pos = 5;
            spinAWinReel2Pos = 5;
            spinAWinReel3Pos = 5;
            winSeriesToAddWinnings = winValue3;
        }
        if (winSeriesAmount == 4)
        {
            spinAWinReel1Pos = 3;
            spinAWinReel2Pos = 3;
            spinAWinReel3Pos = 3;
            winSeriesToAddWinnings = winValue4;
        }
        if (winSeriesAmount == 5)
        {
            spinAWinReel1Pos = 16;
            spinAWinReel2Pos = 16;
            spinAWinReel3Pos = 16;
            winSeriesToAddWinnings = winValue5;
        }
        if (winSeriesAmount == 6)
        {
            spinAWinReel1Pos = 9;
            spinAWinReel2Pos = 9;
            spinAWinReel3Pos = 9;
            winSeriesToAddWinnings = winValue6;
        }
        if (winSeriesAmount == 7)
        {
            spinAWinReel1Pos = 0;
            spinAWinReel2Pos = 0;
            spinAWinReel3Pos = 0;
            winSeriesToAddWinnings = winValue7;
        }
        if (winSeriesAmount == 8)
        {
            spinAWinReel1Pos = 8;
            spinAWinReel2Pos = 8;
            spinAWinReel3Pos = 8;
            winSeriesToAddWinnings = winValue8;
        }
        if (winSeriesAmount == 9)
        {
            spinAWinReel1Pos = 25;
            spinAWinReel2Pos = 22;
            spinAWinReel3Pos = 18;
            winSeriesToAddWinnings = winValue9;
        }

        collectButton.image.color = redDark;
        startButton.image.color = redDark;
        // Continue on reel spin State
        spinLength1 = autoWinSpinLength;
        spinLength2 = autoWinSpinLength;
        spinLength3 = autoWinSpinLength;
        currentSpin1 = 0f;
        currentSpin2 = 0f;
        currentSpin3 = 0f;
        spinSpeed = 50;
        spinAWinStarted = true;
        spinAWinTimer = 0f;
        GameControllerScript.gameState = "WinSpins";

    }


    /// <summary>
    /// Advances one Win Spins spin per call. The first call after a start steps every reel until it
    /// sits on its target stop, then arms downward auto nudging on all three reels. Later calls
    /// nudge each reel one step until its counter reaches nudgeLength, then hand over to
    /// WinSpinsCheck.
    /// </summary>
    public void WinSpins()
    {
        // max spin cycle reached first, 
        if (spinAWinStarted)
        {
            // Keep spinning until get mutiple wins, however triggered it
            while (reel1Position != spinAWinReel1Pos)
            {
                // These loops end only when MoveReel1 and its peers bring each reel position round
                // to its target, so targets must be stops the reels can reach.
                MoveReel1();
            }
            while (reel2Position != spinAWinReel2Pos)
            {
                MoveReel2();
            }
            while (reel3Position != spinAWinReel3Pos)
            {
                MoveReel3();
            }
            // After the three loops every position matches, so this test holds whenever the loops
            // have exited.
            if (reel1Position == spinAWinReel1Pos && reel2Position == spinAWinReel2Pos && reel3Position == spinAWinReel3Pos)
            {
                spinAWinStarted = false;

                // Start auto nudge to bring reels down to bottom rows only with a small wait that also cycles mlultiple times before collecting cash
                // order is decided by numbers so set some to dow to stop first then last one up, then bring all back down fast
                autoNudgingDown1 = true;
                autoNudgingDown2 = true;
                autoNudgingDown3 = true;

                autoNudge1Bool = true;
                autoNudge2Bool = true;
                autoNudge3Bool = true;
            }
        }
        else
        {
            // Auto nudging the reels, 
            // cycle them up and down a number of times

            spinAWinTimer += 0.5f;

            // Cycle Reel 1
            if (autoNudge1Bool)
            {
                // Each call moves the reel one step down or up, depending on autoNudgingDown1, and
                // adds 5 to its counter. A reel with auto nudge off is pinned at nudgeLength so it
                // cannot hold up the end test.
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
                    currentSpin1 += 5f;
                }
            }
            else
            {
                currentSpin1 = nudgeLength;
            }

            // Cycle Reel 2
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
                    currentSpin2 += 5f;
                }
            }
            else
            {
                currentSpin2 = nudgeLength;
            }

            // Cycle Reel 3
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
                    currentSpin3 += 5f;
                }
            }
            else
            {
                currentSpin3 = nudgeLength;
            }

            // End auto nudging       
            if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength)
            {
                // Runs once all three counters equal nudgeLength. WinSpinsCheck either ends the
                // spin or zeroes the counters for another cycle.
                WinSpinsCheck();
            }


        }
    }

    /// <summary>
    /// Streak version of WinSpins, with the same drive-then-nudge cycle, ending in WinSeriesCheck.
    /// </summary>
    public void WinSeriesv2()
    {
        // max spin cycle reached first, 
        if (spinAWinStarted)
        {
            // Keep spinning until get mutiple wins, however triggered it
            while (reel1Position != spinAWinReel1Pos)
            {
                MoveReel1();
            }
            while (reel2Position != spinAWinReel2Pos)
            {
                MoveReel2();
            }
            while (reel3Position != spinAWinReel3Pos)
            {
                MoveReel3();
            }
            if (reel1Position == spinAWinReel1Pos && reel2Position == spinAWinReel2Pos && reel3Position == spinAWinReel3Pos)
            {
                spinAWinStarted = false;

                // Start auto nudge to bring reels down to bottom rows only with a small wait that also cycles mlultiple times before collecting cash
                // order is decided by numbers so set some to dow to stop first then last one up, then bring all back down fast
                autoNudgingDown1 = true;
                autoNudgingDown2 = true;
                autoNudgingDown3 = true;

                autoNudge1Bool = true;
                autoNudge2Bool = true;
                autoNudge3Bool = true;
            }
        }
        else
        {
            // Auto nudging the reels, 
            // cycle them up and down a number of times

            spinAWinTimer += 0.5f;

            // Cycle Reel 1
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
                    currentSpin1 += 5f;
                }
            }
            else
            {
                currentSpin1 = nudgeLength;
            }

            // Cycle Reel 2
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
                    currentSpin2 += 5f;
                }
            }
            else
            {
                currentSpin2 = nudgeLength;
            }

            // Cycle Reel 3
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
                    currentSpin3 += 5f;
                }
            }
            else
            {
                currentSpin3 = nudgeLength;
            }

            // End auto nudging       
            if (currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength)
            {
                WinSeriesCheck();
            }


        }


    }

    /// <summary>
    /// Refreshes reel positions, then tests only reel 1 against its target. A match stops the auto
    /// nudges, restarts the two-second count-in buffer and moves to WinSpinsWinnings. A miss zeroes
    /// the three counters so the next calls run another nudge cycle.
    /// </summary>
    public void WinSpinsCheck()
    {
        // Check our spins landed on bar 7 etc , could have changed since triggered, dont want it to just adjust
        UpdateTempReelPositions();
        if (reel1Position == spinAWinReel1Pos)
        {
            autoNudge1Bool = false;
            autoNudge2Bool = false;
            autoNudge3Bool = false;
            addToBankStartTimer = 0f;

            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "WinSpinsWinnings";
        }
        else
        {
            currentSpin1 = 0f;
            currentSpin2 = 0f;
            currentSpin3 = 0f;
        }
    }

    /// <summary>
    /// Streak counterpart of WinSpinsCheck, moving to WinSeriesWinnings on a reel 1 match.
    /// </summary>
    public void WinSeriesCheck()
    {
        // Check our spins landed on bar 7 etc , could have changed since triggered, dont want it to just adjust
        UpdateTempReelPositions();
        if (reel1Position == spinAWinReel1Pos)
        {
            autoNudge1Bool = false;
            autoNudge2Bool = false;
            autoNudge3Bool = false;
            addToBankStartTimer = 0f;

            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "WinSeriesWinnings";
        }
        else
        {
            currentSpin1 = 0f;
            currentSpin2 = 0f;
            currentSpin3 = 0f;
        }
    }

    /// <summary>
    /// Counts the current payout into the streak total, then decides whether the streak goes on.
    /// For the first two seconds it only shows the total; after that one unit moves per tick.
    /// </summary>
    public void WinSeriesWinnings()
    {
        // Add to Win amount over time
        // Buffer on start to stlow down a little

        if (addToBankStartTimer < 2f)
        {
            // The buffer counts real time, so it lasts two seconds at any frame rate, with the
            // total shown to two decimals.
            addToBankStartTimer += Time.deltaTime;
            lcdText.text = "STREAK WINNINGS: £" + winSeriesWinnings.ToString("F2"); ;
        }
        else
        {
            // A tick fires once the scaled time passes 1. At 60 frames a second, deltaTime is
            // about 0.0167, so 0.5 is added per frame and a tick comes every third frame, about 20
            // units a second.
            addToBankTimer += Time.deltaTime * 30f;
            if (addToBankTimer > 1f)
            {
                addToBankTimer = 0f;
                winSeriesToAddWinnings--;
                SoundEffectsHelper.Instance.AddToBankSound();
                winSeriesWinnings++;
                // Rounding to two places after each decrement strips float residue, so whole-unit
                // payouts reach exactly 0 for the test below.
                winSeriesToAddWinnings = (float)System.Math.Round(winSeriesToAddWinnings, 2);




            }
            // When nothing remains, a total above 99 sets the streak achievement. The streak level
            // then sets the total needed to end: above 8, 14, 20, 35, 50 or 80 for streaks 1 to 6.
            // For example, at streak 3 a total of 18 returns to WinSeriesStart, while 21 moves to
            // WinSeriesWinPause with spinAWinTimer zeroed.
            if (winSeriesToAddWinnings == 0)
            {
                if (winSeriesWinnings > 99)
                {
                    achievementObject.streakWinOver100 = true;
                }

                if (trailController.streak == 1) // 1
                {
                    if (winSeriesWinnings > 8)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.NoSound();
                    }
                    else
                    {
                        // Below the threshold the streak goes on with another WinSeriesStart pick
                        // that adds to the same running total.
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
                if (trailController.streak == 2) // 2
                {
                    if (winSeriesWinnings > 14)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.NoSound();
                    }
                    else
                    {
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
                if (trailController.streak == 3) // 3
                {
                    if (winSeriesWinnings > 20)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.NoSound();
                    }
                    else
                    {
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
                if (trailController.streak == 4) // 4
                {

                    if (winSeriesWinnings > 35)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.NoSound();
                    }
                    else
                    {
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
                if (trailController.streak == 5) // 5
                {

                    if (winSeriesWinnings > 50)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.NoSound();
                    }
                    else
                    {
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
                // Streak 6 plays the splash sound on ending, while lower streaks play NoSound. A
                // streak outside 1 to 6 leaves gameState unchanged.
                if (trailController.streak == 6) // 6
                {

                    if (winSeriesWinnings > 80)
                    {
                        spinAWinTimer = 0f;
                        GameControllerScript.gameState = "WinSeriesWinPause";
                        SoundEffectsHelper.Instance.SplashSound();
                    }
                    else
                    {
                        GameControllerScript.gameState = "WinSeriesStart";
                    }
                }
            }
        }
        // Runs on every call after either branch, so this unformatted total is the text left on
        // the LCD at the end of each call.
        lcdText.text = "STREAK WINNINGS: £" + winSeriesWinnings;
    }

    /// <summary>
    /// Win Spins version of the count-in, with the same buffer and tick rate. Each finished payout
    /// uses up one of winSpins, and the feature ends when none remain rather than at a total.
    /// </summary>
    public void WinSpinsWinnings()
    {
        // Add to Win amount over time
        // Buffer on start to stlow down a little
        if (addToBankStartTimer < 2f)
        {
            addToBankStartTimer += Time.deltaTime;
            lcdText.text = "WINSPIN WINNINGS: £" + winSeriesWinnings.ToString("F2");
        }
        else
        {
            addToBankTimer += Time.deltaTime * 30f;
            if (addToBankTimer > 1f)
            {
                addToBankTimer = 0f;
                winSeriesToAddWinnings--;
                SoundEffectsHelper.Instance.AddToBankSound();
                winSeriesWinnings++;
                winSeriesToAddWinnings = (float)System.Math.Round(winSeriesToAddWinnings, 2);

            }
            if (winSeriesToAddWinnings == 0)
            {
                // Decremented once per finished payout. For example, with 3 spins the third payout
                // brings it to 0 and moves to WinSpinsWinPause.
                winSpins--;
                if (winSpins > 0)
                {
                    GameControllerScript.gameState = "WinSpinsStart";
                }
                else
                {
                    spinAWinTimer = 0f;
                    GameControllerScript.gameState = "WinSpinsWinPause";
                    SoundEffectsHelper.Instance.NoSound();
                }
            }
        }
        lcdText.text = "WINSPINS WINNINGS: £" + winSeriesWinnings;
    }

    /// <summary>
    /// Waits two seconds on spinAWinTimer, which WinSeriesWinnings zeroes before entering this
    /// state. It then moves the total into addToBank and zeroes winSeriesWinnings so the next
    /// series starts from nothing.
    /// </summary>
    public void WinSeriesWinPause()
    {
        // break before ending the winnings sequence

        spinAWinTimer += Time.deltaTime;

        if (spinAWinTimer > 2f)
        {
            addToBank = winSeriesWinnings;
            winSeriesWinnings = 0f;
            GameControllerScript.gameState = "AddToBank";
        }
    }

    /// <summary>
    /// Gives Win Spins the same two-second wait and hand-over, sharing winSeriesWinnings and
    /// spinAWinTimer with the streak feature.
    /// </summary>
    public void WinSpinsWinPause()
    {
        // break before ending the winnings sequence

        spinAWinTimer += Time.deltaTime;

        if (spinAWinTimer > 2f)
        {
            addToBank = winSeriesWinnings;
            winSeriesWinnings = 0f;
            GameControllerScript.gameState = "AddToBank";
        }
    }
    #endregion
}
