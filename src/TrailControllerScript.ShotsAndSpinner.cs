using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using UnityEngine.Advertisements;

static public class Extensions
{
    /// <summary>
    /// Keeps the image's RGB and changes only alpha; a null image is ignored so callers can pass
    /// unassigned slots.
    /// </summary>
    public static void SetTransparency(this Image image, float transparency)
    {
        if (image != null)
        {
            Color color = image.color;
            color.a = transparency;
            image.color = color;
        }
    }
}

public partial class TrailControllerScript : MonoBehaviour {

    private static UnityEngine.Random _random = new UnityEngine.Random();

    // cashout feature TAKE CASH button
    public void TakeFeatureShot()
    {
        if (GameControllerScript.gameState == "FeatureShotsCollect")
        {

            // check for a red additional shot spin feature
            if (featureShotsRed[featureShotsNumber] == 1)
            {
                superFeature = true;
            }

            // turn off the buttons so they look dark while the features run through on the Nudge Bah
            reelController.AllButtonsDark();

            // SPIN AND WIN
            if (featureShotsNumber == 0)
            {

                // Each feature index counts toward featuresPlayed only the first time it is
                // unlocked; repeat plays leave the count unchanged.
                if (achievementObject.featuresUnlocked[0] == 0)
                {
                    achievementObject.featuresUnlocked[0] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "SpinAWinStart";

            }
            // OPEN COFFINS
            if (featureShotsNumber == 1)
            {
                if (achievementObject.featuresUnlocked[1] == 0)
                {
                    achievementObject.featuresUnlocked[1] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                openCoffinImage1.SetTransparency(0);

                openCoffinImage2.SetTransparency(0);

                openCoffinImage3.SetTransparency(0);

                openCoffinBGImage1.SetTransparency(0);

                openCoffinBGImage2.SetTransparency(0);

                openCoffinBGImage3.SetTransparency(0);

                openCoffinClosedImage1.image.SetTransparency(1);

                openCoffinClosedImage2.image.SetTransparency(1);

                openCoffinClosedImage3.image.SetTransparency(1);

                for ( int i = 0; i < 5; i++) {                
                    openCoffinCashImage1[i].SetTransparency(0);

                    openCoffinCashImage2[i].SetTransparency(0);

                    openCoffinCashImage3[i].SetTransparency(0);
                }

                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "OpenCoffinStart";

                // show the canvas behind the nudge bar for the open coffins feature
                gameController.ShowCoffinFeatureCanvas();
            }
            // STOPPA FRUIT
            if (featureShotsNumber == 2)
            {
                if (achievementObject.featuresUnlocked[2] == 0)
                {
                    achievementObject.featuresUnlocked[2] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "StoppaFruit";
            }
            // STEP TO NEAREST WIN
            if (featureShotsNumber == 3)
            {

                if (achievementObject.featuresUnlocked[3] == 0)
                {
                    achievementObject.featuresUnlocked[3] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                // use nudges to step to nearest win
                reelController.nudgesFromFeature = true;

                stepToNearestWin = true;

                ResetFeatureBoardKeepMusic();

                // reset nudges
                GameControllerScript.nudges = 0;

                reelController.lcdText.text = "STEPPING TO NEAREST WIN";

                // need to start on a pause because of the update cycle, this then passes on to the next step which is CalculateWinsStartStep to nearest win
                GameControllerScript.gameState = "StepToNearestWinPauseStart";

            }
            // CASH FLASH
            if (featureShotsNumber == 4)
            {

                if (achievementObject.featuresUnlocked[4] == 0)
                {
                    achievementObject.featuresUnlocked[4] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                featurePickerAmount = 12;

                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "CashFlash";
            }
            // CASH GAMBLER
            if (featureShotsNumber == 5)
            {

                if (achievementObject.featuresUnlocked[5] == 0)
                {
                    achievementObject.featuresUnlocked[5] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                cashGamblerStarted = false;

                cashGamblerSpeed = 1;

                ResetFeatureBoardKeepMusic();

                cashGamblerLives = 3;

                // The other two amounts are derived from the first, so with 3 they start at 2 and
                // 4.
                cashGamblerAmount1 = 3f;

                cashGamblerAmount2 = cashGamblerAmount1 - 1;

                cashGamblerAmount3 = cashGamblerAmount1 + 1;

                reelController.lcdText.text = "";

                GameControllerScript.gameState = "CashGambler";
            }
            // CASH PULSE
            if (featureShotsNumber == 6)
            {

                if (achievementObject.featuresUnlocked[6] == 0)
                {
                    achievementObject.featuresUnlocked[6] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                // check for a red additional shot spin feature
                if (superFeature)
                {
                    cashPulseMaxAmount = 40;
                }
                else
                {
                    cashPulseMaxAmount = 30;
                }

                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "CashPulse";

            }
            // REEL SPEED SKILL
            if (featureShotsNumber == 7)
            {

                if (achievementObject.featuresUnlocked[7] == 0)
                {
                    achievementObject.featuresUnlocked[7] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                // Reel skill sets its own spin state and does not call ResetFeatureBoardKeepMusic
                // as the other features do.
                reelController.spinSpeed = 100;

                reelController.reelSkillStarted = true;

                reelController.reelSkillStopped = false;

                reelController.reelSkillCount = 0;

                GameControllerScript.gameState = "ReelSkillv2Start";
            }
            // THUNDERSTORM
            if (featureShotsNumber == 8){

                if (achievementObject.featuresUnlocked[8] == 0) {
                    achievementObject.featuresUnlocked[8] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                showCashShots = true;

                featurePickerAmount = 15;

                ResetFeatureBoardKeepMusic();

                // trying to do thunderstorm sound
                SoundEffectsHelper.Instance.ThunderStormSound();

                GameControllerScript.gameState = "Thunderstorm";

                reelController.lcdText.text = "PRESS START TO TAKE CASH";

                gameController.GAsendThunderstorm();
            }
            // MONEY PICKER
            if (featureShotsNumber == 9) {

                if (achievementObject.featuresUnlocked[9] == 0) {
                    achievementObject.featuresUnlocked[9] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                // Unlike the other features this uses ResetFeatureBoard, not the keep-music
                // variant.
                ResetFeatureBoard();

                moneyPickerPicks = 0;

                // shuffle the feature amount matrix
                ShuffleArray<int>(moneyPickerAmounts);

                // Assumes moneyPickerAmounts and moneyPickerCashValues both hold at least 16
                // entries.
                for (int i = 0; i < 16; i++)
                {
                    if (moneyPickerAmounts[i] == 0)
                    {
                        moneyPickerCashValues[i] = 5;
                    }
                    if (moneyPickerAmounts[i] == 1)
                    {
                        moneyPickerCashValues[i] = 10;
                    }
                    if (moneyPickerAmounts[i] == 2)
                    {
                        moneyPickerCashValues[i] = 20;
                    }
                    if (moneyPickerAmounts[i] == 3)
                    {
                        moneyPickerCashValues[i] = 30;
                    }
                    if (moneyPickerAmounts[i] == 4)
                    {
                        moneyPickerCashValues[i] = 50;
                    }
                }

                // make all the money images transparent
                for (int i = 0; i < 5; i++)
                {
                    moneyPickerCashImage0[i].SetTransparency(0);
                    moneyPickerCashImage1[i].SetTransparency(0);
                    moneyPickerCashImage2[i].SetTransparency(0);
                    moneyPickerCashImage3[i].SetTransparency(0);
                    moneyPickerCashImage4[i].SetTransparency(0);
                    moneyPickerCashImage5[i].SetTransparency(0);
                    moneyPickerCashImage6[i].SetTransparency(0);
                    moneyPickerCashImage7[i].SetTransparency(0);
                    moneyPickerCashImage8[i].SetTransparency(0);
                    moneyPickerCashImage9[i].SetTransparency(0);
                    moneyPickerCashImage10[i].SetTransparency(0);
                    moneyPickerCashImage11[i].SetTransparency(0);
                    moneyPickerCashImage12[i].SetTransparency(0);
                    moneyPickerCashImage13[i].SetTransparency(0);
                    moneyPickerCashImage14[i].SetTransparency(0);
                    moneyPickerCashImage15[i].SetTransparency(0);
                }

                // light up all the Q buttons and turn off the highlight, ? images and turn back on buttons
                for (int i = 0; i < 16; i++)
                {
                    moneyPickerButtons[i].image.SetTransparency(1);
                    moneyPickerImage[i].SetTransparency(0);
                    moneyPickerHighlightImage[i].SetTransparency(0);
                }

                // turn back on the buttons
                for (int i = 0; i < 16; i++)
                {
                    moneyPickerButtons[i].enabled = true;
                }

                // change the state to the money picker till 3 winning ?s are picked
                GameControllerScript.gameState = "MoneyPicker";

                // show the canvas behind the nudge bar for the money picker feature
                gameController.ShowMoneyPickerFeatureCanvas();

            }
            // POUND GRABBER
            if (featureShotsNumber == 10)
            {
                if (achievementObject.featuresUnlocked[10] == 0)
                {
                    achievementObject.featuresUnlocked[10] = 1;
                    achievementObject.featuresPlayed = achievementObject.featuresPlayed + 1;
                }

                // This branch sets no game state itself; it relies on PoundGrabberStartScreen to
                // move the flow on.
                poundGrabberObject.PoundGrabberStartScreen();

                ResetFeatureBoardKeepMusic();

                    
            } 
        }

    }

    // cashout feature TAKE SUPER button
    public void StopSuperShots()
    {
        if (GameControllerScript.gameState == "SuperShotsPicker")
        {
            SoundEffectsHelper.Instance.ShotSound();

            // The count drops before the pick is made, so the displayed shots already show the
            // remaining total.
            superShots = superShots - 1;

            superShotsUsed = superShotsUsed + 1;

            // update the shots text
            UpdateShotsText();

            superShotsNumber = 0;

            // Scans from index 0 for the first option still active; if every entry of
            // superShotsActive is 0 the index runs past the end and throws.
            while (superShotsActive[superShotsNumber] == 0)
            {
                superShotsNumber = superShotsNumber + 1;
            }

            // check for skew of odds
            randomNumber = UnityEngine.Random.Range(1, 101);

            // Roll 1-100 skews the pick upward: 1-2 jumps three places, 3-5 jumps two, 6-10 jumps
            // one, so about 10% of shots land higher than the first active option.
            if (randomNumber < 3)
            {
                superShotsNumber = superShotsNumber + 3;
            }
            else if (randomNumber < 6)
            {
                superShotsNumber = superShotsNumber + 2;
            }
            else if (randomNumber < 11)
            {
                superShotsNumber = superShotsNumber + 1;
            }

            // check it's not an error
            if (superShotsNumber > 5)
            {
                superShotsNumber = 5;
            }

            // check it's active, if not move back to lower
            while (superShotsActive[superShotsNumber] == 0)
            {
                superShotsNumber = superShotsNumber - 1;
            }

            // make all other images 30% transparent (or more visible)
            for (int i = 0; i < 6; i++)
            {
                if (superShotsActive[i] == 1)
                {
                    superShotsLevel1Image[i].SetTransparency(0.3f);

                    superShotsLevel2Image[i].SetTransparency(0.3f);

                    superShotsLevel3Image[i].SetTransparency(0.3f);

                    superShotsLevel4Image[i].SetTransparency(0.3f);
                }
                else
                {
                    superShotsLevel1Image[i].SetTransparency(0.1f);

                    superShotsLevel2Image[i].SetTransparency(0.1f);

                    superShotsLevel3Image[i].SetTransparency(0.1f);

                    superShotsLevel4Image[i].SetTransparency(0.1f);
                }
            }

            // now bring selected drag into focus
            superShotsLevel1Image[superShotsNumber].SetTransparency(1f);

            superShotsLevel2Image[superShotsNumber].SetTransparency(1f);

            superShotsLevel3Image[superShotsNumber].SetTransparency(1f);

            superShotsLevel4Image[superShotsNumber].SetTransparency(1f);

            // disable picked option
            superShotsActive[superShotsNumber] = 0;

            // reset timer
            delayTimer = 0f;

            // do the level up stuff ($1000 mega)
            if (superShotsNumber == 5 && superShotsLevel < 4)
            {
                // delayTimer is already cleared just above; the level-up path clears it again.
                delayTimer = 0f;

                SoundEffectsHelper.Instance.LevelUpSound();

                reelController.lcdText.text = "LEVEL UP!";

                GameControllerScript.gameState = "SuperShotsLevelUp";
            }
            // do the mega streak
            else if (superShotsNumber == 5 && superShotsLevel == 4) {

                megaStreakTimer = 0;

                megaStreakWinnings = 0;

                // Entering the mega streak clears all remaining super shots, so UseNextSuperShot
                // cannot reopen the picker afterwards.
                superShots = 0;

                // update the shots text
                UpdateShotsText();

                achievementObject.megaStreaksPlayed++;

                GameControllerScript.gameState = "MegaStreakStart";
            }
            else
            {
                GameControllerScript.gameState = "SuperShotsCollect";
            }
        }

    }

    // collect next super shot
    public void UseNextSuperShot() {
        // The 0.5 second delay stops a quick second tap from opening the picker again before the
        // last pick is shown.
        if (GameControllerScript.gameState == "SuperShotsCollect" && superShots > 0 && delayTimer > 0.5f)
        {
            delayTimer = 0f;
            GameControllerScript.gameState = "SuperShotsPicker";
        }
    }

    // cashout feature TAKE SUPER button - SUPER SHOTS SCREEN
    public void TakeSuperShot()
    {
        if (GameControllerScript.gameState == "SuperShotsCollect")
        {

            // SKIP WIN
            if (superShotsNumber == 0)
            {
                // see what current level we are on

                if (superShotsLevel == 1)
                {
                    // Skip-win payouts by level are 1, 4, 12 and 25; a level outside 1-4 leaves
                    // addToBank unchanged but still moves to AddToBank.
                    reelController.addToBank = 1f;
                }

                if (superShotsLevel == 2)
                {
                    reelController.addToBank = 4f;
                }

                if (superShotsLevel == 3)
                {
                    reelController.addToBank = 12f;
                }

                if (superShotsLevel == 4)
                {
                    reelController.addToBank = 25f;
                }

                SoundEffectsHelper.Instance.WinCashSound();

                GameControllerScript.gameState = "AddToBank";

            }

            // CASH
            if (superShotsNumber == 1)
            {

                // see what current level we are on
                if (superShotsLevel == 1)
                {
                    reelController.addToBank = 2f;
                }

                if (superShotsLevel == 2)
                {
                    reelController.addToBank = 5f;
                }

                if (superShotsLevel == 3)
                {
                    reelController.addToBank = 15f;
                }

                if (superShotsLevel == 4)
                {
                    reelController.addToBank = 30f;
                }

                // remove the last of drag picker
                ResetFeatureBoard();         

                SoundEffectsHelper.Instance.WinCashSound();

                GameControllerScript.gameState = "AddToBank";
            }

            // WIN SPINS
            if (superShotsNumber == 2)
            {
                // see what current level we are on
                if (superShotsLevel == 1)
                {
                    // If superShotsLevel is outside 1-4, no win spins are set and the state stays
                    // SuperShotsCollect.
                    reelController.winSpins = 1;

                    GameControllerScript.gameState = "WinSpinsStart";
                }

                if (superShotsLevel == 2)
                {
                    reelController.winSpins = 2;

                    GameControllerScript.gameState = "WinSpinsStart";
                }

                if (superShotsLevel == 3)
                {
                    reelController.winSpins = 4;

                    GameControllerScript.gameState = "WinSpinsStart";
                }

                if (superShotsLevel == 4)
                {
                    reelController.winSpins = 7;

                    GameControllerScript.gameState = "WinSpinsStart";
                }
            }

            // CASH SHOTS
            if (superShotsNumber == 3)
            {
                // see what current level we are on
                if (superShotsLevel == 1)
                {                    
                    // Every level reactivates all 15 cash shot slots at half alpha; the levels
                    // differ only in blasts given: 1, 2, 4 or 6.
                    for (int i = 0; i < 15; i++)
                    {
                        cashShotsActive[i] = 1;
                        cashShotsImage[i].SetTransparency(0.5f);
                    }

                    cashShots = 1;

                    showCashShots = true;

                    GameControllerScript.gameState = "CashBlastsPicker";
                }

                if (superShotsLevel == 2)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        cashShotsActive[i] = 1;
                        cashShotsImage[i].SetTransparency(0.5f);
                    }

                    cashShots = 2;

                    showCashShots = true;

                    GameControllerScript.gameState = "CashBlastsPicker";
                }

                if (superShotsLevel == 3)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        cashShotsActive[i] = 1;
                        cashShotsImage[i].SetTransparency(0.5f);
                    }

                    cashShots = 4;

                    showCashShots = true;

                    GameControllerScript.gameState = "CashBlastsPicker";
                }

                if (superShotsLevel == 4)
                {
                    for (int i = 0; i < 15; i++)
                    {
                        cashShotsActive[i] = 1;
                        cashShotsImage[i].SetTransparency(0.5f);
                    }

                    cashShots = 6;

                    showCashShots = true;

                    GameControllerScript.gameState = "CashBlastsPicker";
                }
            }

            // CASH REPEAT
            if (superShotsNumber == 4)
            {
                // see what current level we are on
                if (superShotsLevel == 1)
                {
                    // The repeat value equals the immediate payout at each level, so the first
                    // repeat pays the same again.
                    GameControllerScript.cashRepeatValue = 1f;

                    reelController.addToBank = 1f;
                }

                if (superShotsLevel == 2)
                {
                    GameControllerScript.cashRepeatValue = 3f;

                    reelController.addToBank = 3f;
                }

                if (superShotsLevel == 3)
                {
                    GameControllerScript.cashRepeatValue = 10f;

                    reelController.addToBank = 10f;
                }

                if (superShotsLevel == 4)
                {
                    GameControllerScript.cashRepeatValue = 20f;

                    reelController.addToBank = 20f;
                }

                // remove the last of drag picker
                ResetFeatureBoard();

                // now the cash atms can react to cash repeat
                GameControllerScript.cashRepeat = true;
            
                SoundEffectsHelper.Instance.WinCashSound();

                GameControllerScript.gameState = "AddToBank";
            }
            
        }
    }

    // stop the cash blasts timer, may land on any option like a cash or cash repeat
    public void StopCashBlasts() {

        if (GameControllerScript.gameState == "CashBlastsPicker")
        {
            SoundEffectsHelper.Instance.ShotSound();

            cashShots = cashShots - 1;

            // update the shots text
            UpdateBlastsText();

            // Starts at a random slot and walks forward with wraparound to the next active one; if
            // no slot is active this loop never ends.
            cashShotsNumber = UnityEngine.Random.Range(0, 15);

            while (cashShotsActive[cashShotsNumber] == 0)
            {
                cashShotsNumber = (cashShotsNumber + 1) % 15;
            }

            // check for skew of odds to make the last 3 darker
            randomNumber = UnityEngine.Random.Range(1, 101);

            // Slots 13 and 14 are pulled back two places on 79 of 100 rolls, e.g. 14 becomes 12,
            // making the last three slots rarer.
            if (cashShotsNumber > 12 && randomNumber < 80)
            {
                cashShotsNumber = cashShotsNumber - 2;
            }

            // check it's active, if not move back to lower
            while (cashShotsActive[cashShotsNumber] == 0)
            {
                cashShotsNumber = cashShotsNumber - 1;
            }

            // check it's not an error
            if (cashShotsNumber > 14)
            {
                cashShotsNumber = 14;
            }

            // make all other images 30% transparent
            for (int i = 0; i < 15; i++)
            {
                if (cashShotsActive[i] == 1)
                {
                    cashShotsImage[i].SetTransparency(0.3f);
                }
                else {
                    cashShotsImage[i].SetTransparency(0.1f);
                }
            }

            // now bring selected drag into focus
            cashShotsImage[cashShotsNumber].SetTransparency(1f);

            // disable picked option
            cashShotsActive[cashShotsNumber] = 0;

            // reset timer
            delayTimer = 0f;

            // State must be CashBlastsCollect before the call below, since TakeCashBlast only acts
            // in that state.
            GameControllerScript.gameState = "CashBlastsCollect";

            // if most recent shot was last active one, then go straight to take cash blast
            if (cashShots == 0)
            {
                TakeCashBlast();
            }
        }
    }

    // collect next cash blast
    public void UseNextCashBlast()
    {
        // The 0.5 second delay stops a quick second tap from reopening the picker before the last
        // pick is shown.
        if (GameControllerScript.gameState == "CashBlastsCollect" && cashShots > 0 && delayTimer > 0.5f)
        {
            delayTimer = 0f;
            GameControllerScript.gameState = "CashBlastsPicker";
        }

    }

    // cashout feature TAKE BLAST button - CASH SHOTS SCREEN
    public void TakeCashBlast()
    {
        if (GameControllerScript.gameState == "CashBlastsCollect")
        {
            // JACKPOT
            if (cashShotsValue[cashShotsNumber] == 100)
            {
                reelController.StartJackpot();

                // check for a red additional shot spin feature
                if (cashShotsRed[cashShotsNumber] == 1)
                {
                    // bring additional shot into play
                    GameControllerScript.jackpotRepeat = true;
                }
            }
            else
            {

                reelController.addToBank = cashShotsValue[cashShotsNumber];

                SoundEffectsHelper.Instance.WinCashSound();

                GameControllerScript.gameState = "AddToBank";
            }
        }
    }

    // collect the nudges added by the 10 nudges randomly placed on the Nudge Bah
    public void CollectFeatureNudges()
    {
        // see if we're on a feature nudge collect image
        if (board1Type[board1Pos] == 13 && GameControllerScript.gameState == "Board1Idle")
        {
            // use nudges to race kangs
            reelController.nudgesFromFeature = true;

            // switch back to nudge music
            SoundEffectsHelper.Instance.StopFeatureMusic();

            SoundEffectsHelper.Instance.PlayNudgesMusic();

            // set the Nudges to how many we landed on
            GameControllerScript.nudges = featureNudges;

            reelController.autoNudgeButtonText.text = "AUTO\nNUDGE";

            GameControllerScript.gameState = "Nudges";

            // update the LCD bar
            reelController.CheckBestWin();
        
        }
    
    }

    // updates big shot text over scene, this is main diff from version 1
    public void UpdateShotsText() {

        // ONE SHOT
        if (cashShots == 1 || featureShots == 1 || superShots == 1)
        {
            shotsText.text = "1 SHOT";
        }

        // TWO SHOTS
        else if (cashShots == 2 || featureShots == 2 || superShots == 2)
        {
            shotsText.text = "2 SHOTS";
        }

        // THREE SHOTS
        else if (cashShots == 3 || featureShots == 3 || superShots == 3)
        {
            shotsText.text = "3 SHOTS";
        }

        // FOUR SHOTS
        else if (cashShots == 4 || featureShots == 4 || superShots == 4)
        {
            shotsText.text = "4 SHOTS";
        }
        else {            
            shotsText.text = "";
        }
    }

    // updates big shot text over scene, this is main diff from version 1
    private void UpdateBlastsText()
    {

        // ONE SHOT
        if (cashShots == 1)
        {
            shotsText.text = "1 BLAST";
        }

        // TWO SHOTS
        else if (cashShots == 2)
        {
            shotsText.text = "2 BLASTS";
        }

        // THREE SHOTS
        else if (cashShots == 3)
        {
            shotsText.text = "3 BLASTS";
        }

        // FOUR SHOTS
        else if (cashShots == 4)
        {
            shotsText.text = "4 BLASTS";
        }
        // FIVE SHOTS
        else if (cashShots == 5)
        {
            shotsText.text = "5 BLASTS";
        }
        // SIX SHOTS
        else if (cashShots == 6)
        {
            shotsText.text = "6 BLASTS";
        }
        // SEVEN SHOTS
        else if (cashShots == 7)
        {
            shotsText.text = "7 BLASTS";
        }
        else
        {
            shotsText.text = "";
        }
    }

    // win streak calculator, called when continue is pressed
    public void TakeStreak()
    {
        // Only a positive streak can start the win series, and only from the idle or collect
        // states listed.
        if (streak > 0)
        {
            // RESET THE WINSTREAK and send it to 0

            if ( GameControllerScript.gameState == "Board1Idle" ||
                 GameControllerScript.gameState == "SuperShotsCollect" ||
                 GameControllerScript.gameState == "FeatureShotsCollect" ||
                 GameControllerScript.gameState == "CashShotsCollect"
               )
            {
                ResetFeatureBoardKeepMusic();

                GameControllerScript.gameState = "WinSeriesStart"; 
            }
        }
    }

    // mega streak stop button
    public void StopMegaStreak()
    {
        if (GameControllerScript.gameState == "MegaStreak")
        {
            // reset timer
            megaStreakTimer = 0;

            // From 150 winnings onward no new arrow is chosen, so the previous megaStreakNumber is
            // reused and, being already inactive after a win, it leads to the lose branch.
            if (megaStreakWinnings < 150)
            {
                // Rerolls until it lands on an active slot; if none of the 20 is active this never
                // exits.
                while (megaStreakActive[megaStreakNumber] == 0)
                {
                    megaStreakNumber = UnityEngine.Random.Range(0, 20);
                }

                // make all other images transparent
                for (int i = 0; i < 20; i++)
                {
                    megaStreakArrowImage[i].SetTransparency(0);
                }

                megaStreakArrowImage[megaStreakNumber].SetTransparency(1);
            }

            if (megaStreakActive[megaStreakNumber] == 1)
            {       
                SoundEffectsHelper.Instance.WinCashSound();

                // The value goes into a pending amount for the win-pause state rather than
                // straight into megaStreakWinnings.
                megaStreakWinningsToAdd = megaStreakValue[megaStreakNumber];

                GameControllerScript.gameState = "MegaStreakWinPause";

                // turn off active state
                megaStreakActive[megaStreakNumber] = 0;
            }
            else {   
                SoundEffectsHelper.Instance.LoseSound();

                GameControllerScript.gameState = "MegaStreakLose";
            }
        }
    }

    // add cash to bank if player accepts the cash or bust

    public void TakeCashOrBust()
    {
        // check the flow of this, so as not to bring it into a feature sequence
        if (GameControllerScript.gameState == "Board1Idle" ||
            GameControllerScript.gameState == "Question" ||
            GameControllerScript.gameState == "CashShotsCollect" ||
            GameControllerScript.gameState == "FeatureShotsCollect" ||
            GameControllerScript.gameState == "SuperShotsCollect")
        {
            // bring the flag into play from the ?, and the random generator will fire  
            cashOrBustValue = 100;

            showCashShots = true;

            // try and spin the money quicker by flipping between digits rather than just noughts
            randomNumber = UnityEngine.Random.Range(1, 101);

            // Rolls 1-4 of 100 give counter 41, otherwise 40, so the odd count comes up about 4%
            // of the time.
            if (randomNumber < 5)
            {
                // least likely scenario
                cashOrBustCounter = 41;
            }
            else
            {
                // most likely scenario
                cashOrBustCounter = 40;
            }

            cashOrBustTimer = 0;

            // make the timer shorter
            cashOrBustTimerMax = 0.01f;

            GameControllerScript.gameState = "CashOrBust";

        }
    }

    public void TestButton()
    {

        if (GameControllerScript.gameState != "Idle" &&
            GameControllerScript.gameState != "StartScreen")
        {

            // see if the stop buttons aren't currently active
            if (GameControllerScript.gameState == "IdleHold")
            {

            }

        }
    }

    private void CheckForForcedWinHiLo()
    {
        // set global variable to check for lose and win conditions
        hiloForceWinHiBool = false;

        hiloForceWinLoBool = false;

        // check for Randomizer
        randomNumber = UnityEngine.Random.Range(1, 101);

        // check the card isn't already down to 1 or 12
        if (hiLoNumber != 1 && hiLoNumber != 12)
        {
            // starting factor, really easy
            if (gameController.featureBoardDifficulty < 5)
            {
                if (randomNumber < 11)
                {
                    // randomly determine if it is 50/50 between hi or low
                    randomNumber = UnityEngine.Random.Range(1, 101);

                    if (randomNumber < 51)
                    {
                        hiloForceWinLoBool = true;
                    }
                    else
                    {
                        hiloForceWinHiBool = true;
                    }
                }
            }
            // medium factor
            else if (gameController.featureBoardDifficulty < 10)
            {
                if (randomNumber < 21)
                {
                    // randomly determine if it is 50/50 between hi or low
                    randomNumber = UnityEngine.Random.Range(1, 101);

                    if (randomNumber < 51)
                    {
                        hiloForceWinLoBool = true;
                    }
                    else
                    {
                        hiloForceWinHiBool = true;
                    }
                }
            }
            // toughest factor
            else if (gameController.featureBoardDifficulty >= 10)
            {
                if (randomNumber < 31)
                {
                    // randomly determine if it is 50/50 between hi or low
                    randomNumber = UnityEngine.Random.Range(1, 101);

                    if (randomNumber < 51)
                    {
                        hiloForceWinLoBool = true;
                    }
                    else
                    {
                        hiloForceWinHiBool = true;
                    }
                }
            }
        }
    }

    // pick the winning spinner of the 6 available
    public void StopFeatureSpinner()
    {

        if (GameControllerScript.gameState == "StartFeatureSpinner")
        {
            SoundEffectsHelper.Instance.SplatSound();

            // Sets a fast 0.05 s step for 30 spins; the FeatureSpinner state then counts these
            // down to pick the winner.
            featureSpinnerTimerMax = 0.05f;

            featureSpinnerSpins = 30;

            GameControllerScript.gameState = "FeatureSpinner";
        }

    }

    // resets the spinner
    public void ResetSpinnerLights()
    {

        // turn all lights back on and reset images
        for (int i = 0; i < 6; i++)
        {
            featureSpinnerImage[i].SetTransparency(1);
        }

    }

    // shuffle an array in place, e.g. the money picker amounts
    public void ShuffleArray<T>(T[] array)
    {
        for (int i = array.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T temp = array[i];
            array[i] = array[j];
            array[j] = temp;
        }
    }

    // clear all current feature lights from the LCD
    public void ClearFeatureLights()
    {
        for (int i = 0; i < 11; i++)
        {
            featureLights[i].SetTransparency(0.5f);
            featureLights[i].color = white;
            cashLights[i].SetTransparency(0.5f);
            cashLights[i].color = white;
        }
    }

    // stop the taxi on its square and check it
    public void StopTaxi()
    {
        if (GameControllerScript.gameState == "Taxi1" || GameControllerScript.gameState == "Taxi2" || GameControllerScript.gameState == "Taxi3")
        {
            SoundEffectsHelper.Instance.PickSound();
            GameControllerScript.gameState = "CheckBoard";
        }
    }

    // the ash cloud drifts to another square every second
    public void AshCloudChange()
    {
        boardLights1[board1Pos].SetTransparency(0.5f);
        board1Pos = UnityEngine.Random.Range(0, 16);
        boardLights1[board1Pos].SetTransparency(1f);
    }

    // stop the ash cloud on its square and check it
    public void AshCloudStop()
    {
        if (GameControllerScript.gameState == "AshCloud")
        {
            SoundEffectsHelper.Instance.PickSound();
            GameControllerScript.gameState = "CheckBoard";
        }
    }

    // stop the magma on its square and check it
    public void StopMagma()
    {
        if (GameControllerScript.gameState == "Magma")
        {
            SoundEffectsHelper.Instance.PickSound();
            GameControllerScript.gameState = "CheckBoard";
        }
    }

    // the eruption intro lights a random square on each call
    public void EruptionStart()
    {
        for (int i = 0; i < 16; i++)
        {
            boardLights1[i].SetTransparency(0.5f);
        }
        boardLights1[UnityEngine.Random.Range(0, 16)].SetTransparency(1f);
    }

    // the eruption moves to another square every 1.5 s
    public void Eruption()
    {
        SoundEffectsHelper.Instance.ExplosionSound();
        AshCloudChange();
    }

    // stop the eruption on its square and check it
    public void StopEruption()
    {
        if (GameControllerScript.gameState == "Eruption")
        {
            SoundEffectsHelper.Instance.PickSound();
            GameControllerScript.gameState = "CheckBoard";
        }
    }

    // stop the cash pulse and win the amount showing
    public void StopCashPulse()
    {
        if (GameControllerScript.gameState == "CashPulse")
        {
            reelController.addToBank = cashPulseAmount;
            SoundEffectsHelper.Instance.WinCashSound();
            GameControllerScript.gameState = "AddToBank";
        }
    }

    // stop the cash shots picker on the slot showing
    public void StopCashShots()
    {
        if (GameControllerScript.gameState == "CashShotsPicker")
        {
            SoundEffectsHelper.Instance.ShotSound();
            cashShots = cashShots - 1;
            cashShotsUsed = cashShotsUsed + 1;
            UpdateShotsText();
            cashShotsActive[cashShotsNumber] = 0;
            delayTimer = 0f;
            GameControllerScript.gameState = "CashShotsCollect";
        }
    }

    // collect next cash shot
    public void UseNextCashShot()
    {
        if (GameControllerScript.gameState == "CashShotsCollect" && cashShots > 0 && delayTimer > 0.5f)
        {
            delayTimer = 0f;
            GameControllerScript.gameState = "CashShotsPicker";
        }
    }

    // cashout feature TAKE CASH button - CASH SHOTS SCREEN
    public void TakeCashShot()
    {
        if (GameControllerScript.gameState == "CashShotsCollect")
        {
            if (cashShotsValue[cashShotsNumber] == 100)
            {
                reelController.StartJackpot();
            }
            else
            {
                reelController.addToBank = cashShotsValue[cashShotsNumber];
                SoundEffectsHelper.Instance.WinCashSound();
                GameControllerScript.gameState = "AddToBank";
            }
        }
    }

    // stop the feature shots picker on the slot showing
    public void StopFeatureShots()
    {
        if (GameControllerScript.gameState == "FeatureShotsPicker")
        {
            SoundEffectsHelper.Instance.ShotSound();
            featureShots = featureShots - 1;
            featureShotsUsed = featureShotsUsed + 1;
            UpdateShotsText();
            featureShotsActive[featureShotsNumber] = 0;
            delayTimer = 0f;
            GameControllerScript.gameState = "FeatureShotsCollect";
        }
    }

    // collect next feature shot
    public void UseNextFeatureShot()
    {
        if (GameControllerScript.gameState == "FeatureShotsCollect" && featureShots > 0 && delayTimer > 0.5f)
        {
            delayTimer = 0f;
            GameControllerScript.gameState = "FeatureShotsPicker";
        }
    }

    // collect the cash bank into the winnings
    public void TakeBank()
    {
        if (GameControllerScript.gameState == "Board1Idle" && cashBank > 0)
        {
            startCashBankTimer = 0f;
            GameControllerScript.gameState = "StartTakeBank";
        }
    }

    // pay the feature trail: its level picks the feature, as a feature shot does
    public void TakeFeature()
    {
        int level = superFeature ? blueTrailSuper : blueTrail;
        if (level > 0)
        {
            featureShotsNumber = level - 1;
            GameControllerScript.gameState = "FeatureShotsCollect";
            TakeFeatureShot();
        }
    }

    // a hidden treasure tile pressed: reveal it and count the pick
    public void MoneyPickerPick(int tile)
    {
        if (GameControllerScript.gameState == "MoneyPicker" && moneyPickerButtons[tile].enabled)
        {
            SoundEffectsHelper.Instance.PickSound();
            moneyPickerButtons[tile].enabled = false;
            moneyPickerPicked = tile;
            GameControllerScript.gameState = "MoneyPickerAnim";
        }
    }
}
