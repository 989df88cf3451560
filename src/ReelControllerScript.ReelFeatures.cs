/*
 * Runs the fruit machine's feature rounds on the reel state that ReelControllerScript keeps. The
 * forced-result features share one pattern. A start method picks target stops, resets the
 * currentSpin counters to 0 and sets GameControllerScript.gameState. A step method, called again
 * and again, then moves each unheld reel one stop per call for spinLength calls before snapping it
 * to its target and settling the win. The timed displays add Time.deltaTime to their own timers to
 * draw random values at a fixed rate. Stop methods, each guarded by the current gameState, turn
 * the value on show into a result and move the state on.
 */
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour
{
    /// <summary>
    /// Fixes the stop each reel must land on before the forced spin begins. With holdsInARow at 3
    /// the table is keyed by holdingValue3, and a held reel keeps its own stop, cast down to an
    /// int. Otherwise the table is keyed by autoWinAfterNudgesValue, and all three reels get the
    /// table stop whether held or not. A key found in neither table leaves the previous targets in
    /// place.
    /// </summary>
    public void AutoWinStart(){
        if(holdsInARow == 3){
            // Key 100 gives stops 10, 2 and 3 here, while key 100 in the nudge table below gives
            // 1, 2 and 1.
            if(holdingValue3 == 100){
            if(hold1 == false){
            autoWinReel1Pos = 10;
            }
            else{
                autoWinReel1Pos = (int)reel1Position;
            }
            if(hold2 == false){
                autoWinReel2Pos = 2;
            }
            else{
                autoWinReel2Pos = (int)reel2Position;
            }
            if(hold3 == false){
                autoWinReel3Pos = 3;
            }
            else{
                autoWinReel3Pos = (int)reel3Position;
            }
            }
             if(holdingValue3 == 1){
            if(hold1 == false){
                autoWinReel1Pos = 4;
            }
            else{
                autoWinReel1Pos = (int)reel1Position;
            }
            if(hold2 == false){
                autoWinReel2Pos = 4;
            }
            else{
                autoWinReel2Pos = (int)reel2Position;
            }
            if(hold3 == false){
                autoWinReel3Pos = 4;
            }
            else{
                autoWinReel3Pos = (int)reel3Position;
            }
            }
            if(holdingValue3 == 2){
                if(hold1 == false){
                autoWinReel1Pos = 1;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 1;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 1;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 3){
                if(hold1 == false){
                autoWinReel1Pos = 5;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 5;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 5;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 4){
                if(hold1 == false){
                autoWinReel1Pos = 3;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 3;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 3;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 5){
                if(hold1 == false){
                autoWinReel1Pos = 16;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 16;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 16;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 6){
                if(hold1 == false){
                autoWinReel1Pos = 9;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 9;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 9;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 7){
                if(hold1 == false){
                autoWinReel1Pos = 0;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 0;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 0;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 8){
                if(hold1 == false){
                autoWinReel1Pos = 8;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 8;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 8;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            // Among keys 1 to 10, key 9 is the one entry whose three stops differ (25, 22 and 18);
            // every other key sends all unheld reels to the same stop.
            if(holdingValue3 == 9){
                if(hold1 == false){
                autoWinReel1Pos = 25;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 22;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 18;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
            if(holdingValue3 == 10){
                if(hold1 == false){
                autoWinReel1Pos = 14;
                }
                else{
                autoWinReel1Pos = (int)reel1Position;
                }
                if(hold2 == false){
                autoWinReel2Pos = 14;
                }
                else{
                autoWinReel2Pos = (int)reel2Position;
                }
                if(hold3 == false){
                autoWinReel3Pos = 14;
                }
                else{
                autoWinReel3Pos = (int)reel3Position;
                }
            }
        }
        else{
        // Same stops as the table above for keys 1 to 10, for example key 6 sends all three reels
        // to stop 9; PickAWinStart reuses the stops of keys 3 to 7 for its amounts 3 to 7.
        if(autoWinAfterNudgesValue == 100){
            autoWinReel1Pos = 1;
            autoWinReel2Pos = 2;
            autoWinReel3Pos = 1;
        }
        if(autoWinAfterNudgesValue == 1){
            autoWinReel1Pos = 4;
            autoWinReel2Pos = 4;
            autoWinReel3Pos = 4;
        }
        if(autoWinAfterNudgesValue == 2){
            autoWinReel1Pos = 1;
            autoWinReel2Pos = 1;
            autoWinReel3Pos = 1;
        }
        if(autoWinAfterNudgesValue == 3){
            autoWinReel1Pos = 5;
            autoWinReel2Pos = 5;
            autoWinReel3Pos = 5;
        }
        if(autoWinAfterNudgesValue == 4){
            autoWinReel1Pos = 3;
            autoWinReel2Pos = 3;
            autoWinReel3Pos = 3;
        }
          if(autoWinAfterNudgesValue == 5){
            autoWinReel1Pos = 16;
            autoWinReel2Pos = 16;
            autoWinReel3Pos = 16;
        }
          if(autoWinAfterNudgesValue == 6){
            autoWinReel1Pos = 9;
            autoWinReel2Pos = 9;
            autoWinReel3Pos = 9;
        }
        if(autoWinAfterNudgesValue == 7){
            autoWinReel1Pos = 0;
            autoWinReel2Pos = 0;
            autoWinReel3Pos = 0;
        }
        if(autoWinAfterNudgesValue == 8){
            autoWinReel1Pos = 8;
            autoWinReel2Pos = 8;
            autoWinReel3Pos = 8;
        }
        if(autoWinAfterNudgesValue == 9){
            autoWinReel1Pos = 25;
             autoWinReel2Pos = 22;
            autoWinReel3Pos = 18;
        }
        if(autoWinAfterNudgesValue == 10){
            autoWinReel1Pos = 14;
            autoWinReel2Pos = 14;
            autoWinReel3Pos = 14;
        }
        }

        // The buttons are set to redDark for the feature, then the counters are armed; a
        // currentSpin left at or above spinLength would make AutoWin skip the spinning and go
        // straight to the snap.
        collectButton.image.color = redDark;
        startButton.image.color = redDark;
        // Every reel gets the same autoWinSpinLength, so all free reels finish counting on the
        // same call.
        spinLength1 = autoWinSpinLength;
        spinLength2 = autoWinSpinLength;
        spinLength3 = autoWinSpinLength;
        currentSpin1 = 0;
        currentSpin2 = 0;
        currentSpin3 = 0;
        GameControllerScript.gameState = "AutoWin";
    }

    /// <summary>
    /// Does one step of the forced spin per call. A free reel advances one stop and counts up to
    /// spinLength. A held reel has its count jumped to spinLength at once and never moves while
    /// counting. Once a count is full, a later call runs that reel forward in a single loop until
    /// it sits on its target, so the reels spin for spinLength calls and then jump. Example: with
    /// spinLength 5 and no holds, the reels finish on the sixth call, unless the fifth move already
    /// landed on the targets.
    /// </summary>
    public void AutoWin()
    {
        if(currentSpin1 < spinLength1){
            if(hold1 == false){
                MoveReel1();
                currentSpin1 ++;
            }
            else{
                // In the holdsInARow path a held reel's target is its own stop, so the snap loop
                // for it normally has nothing to move.
                currentSpin1 = spinLength1;
            }
            
        }
       
        else{
             // The whole run to the target happens inside one call, so on screen the reel lands
             // rather than animates the remaining stops.
             while(reel1Position != autoWinReel1Pos){
                    MoveReel1();
                }
        }
        if(currentSpin2 < spinLength2){
            if(hold2 == false){
                MoveReel2();
                currentSpin2 ++;
            }
            else{
                currentSpin2 = spinLength2;
            }
        }
        else{
             while(reel2Position != autoWinReel2Pos){
                MoveReel2();
                }
        }
        if(currentSpin3 < spinLength3){
            if(hold3 == false){
                MoveReel3();
                currentSpin3 ++;
            }
            else{
                currentSpin3 = spinLength3;
            }
            
        }
        else{
            while(reel3Position != autoWinReel3Pos){
            MoveReel3();
                }
        }
        // Settles only when all three counts are full and every reel is on its target; then the
        // win is checked, the reelEnd values are set to 0 and Clear3Holds is called.
        if(currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == autoWinReel1Pos && reel2Position == autoWinReel2Pos && reel3Position == autoWinReel3Pos){
            CheckWinAfterSpin();
            reel1End = 0;
            reel2End = 0;
            reel3End = 0;
            Clear3Holds();

        }
    }

    /// <summary>
    /// Flips repeatYes about ten times a second, because the timer grows by ten times the frame
    /// time and resets once past 1. Each flip shows a random line from the list matching the new
    /// value of repeatYes, so the LCD text agrees with the flag. The index is 0 to 9, since the int
    /// Random.Range excludes 10, so both lists need at least 10 entries.
    /// </summary>
    public void Repeater(){
        repeatTimer += Time.deltaTime *10;
        if(repeatTimer > 1){
            repeatTimer = 0;
            if(repeatYes == true){
            repeatYes = false;
            repeatTextRandom = Random.Range(0, 10);
            lcdText.text = repeatNoText[repeatTextRandom];
            }
            else{
            repeatYes= true;
            repeatTextRandom = Random.Range(0, 10);
             lcdText.text = repeatYesText[repeatTextRandom];
            }
        }
    }

    /// <summary>
    /// Same per-call spin and snap as AutoWin, but all three reels aim for the single stop
    /// spinAWinReelPos. On completion it pays through CheckWinFromFeature rather than
    /// CheckWinAfterSpin, does not call Clear3Holds, and starts the fruit flash on all three reels
    /// with a flash timer length of 2.
    /// </summary>
    public void SpinAWin()
    {
        if(currentSpin1 < spinLength1){
            if(hold1 == false){
                MoveReel1();
                currentSpin1 ++;
            }
            else{
                currentSpin1 = spinLength1;
            }
            
        }
       
        else{
             while(reel1Position != spinAWinReelPos){
                    MoveReel1();
                }
        }
        if(currentSpin2 < spinLength2){
            if(hold2 == false){
                MoveReel2();
                currentSpin2 ++;
            }
            else{
                currentSpin2 = spinLength2;
            }
        }
        else{
             while(reel2Position != spinAWinReelPos){
                MoveReel2();
                }
        }
        if(currentSpin3 < spinLength3){
            if(hold3 == false){
                MoveReel3();
                currentSpin3 ++;
            }
            else{
                currentSpin3 = spinLength3;
            }
            
        }
        else{
            while(reel3Position != spinAWinReelPos){
            MoveReel3();
                }
        }
        if(currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == spinAWinReelPos && reel2Position == spinAWinReelPos && reel3Position == spinAWinReelPos){
            CheckWinFromFeature();
            reel1End = 0;
            reel2End = 0;
            reel3End = 0;
            flashReelTimerLength = 2;
            flashFruitReel1bool = true;
            flashFruitReel2bool = true;
            flashFruitReel3bool = true;
            
            

        }
    }

    /// <summary>
    /// Runs in two phases. While spinAWinStarted is set, one call snaps all three reels to
    /// spinAWinReelPos and arms downward nudging on every reel. Later calls nudge the reels one
    /// stop per call each until the counters reach nudgeLength, then hand over to SpinAWinCheck,
    /// which either pays or resets the counters for another round.
    /// </summary>
    public void SpinAWinv2(){
        if(spinAWinStarted == true){
            while(reel1Position != spinAWinReelPos){
                MoveReel1();
            }
            while(reel2Position != spinAWinReelPos){
                MoveReel2();
            }
            while(reel3Position != spinAWinReelPos){
                MoveReel3();
            }
            // The loops above make this test pass whenever they end, so the first phase finishes
            // in the call that starts it.
            if(reel1Position == spinAWinReelPos && reel2Position == spinAWinReelPos && reel3Position == spinAWinReelPos){
                spinAWinStarted = false;
                autoNudgingDown1 = true;
                autoNudgingDown2 = true;
                autoNudgingDown3 = true;
                autoNudge1Bool = true;
                autoNudge2Bool = true;
                autoNudge3Bool = true;
            }
        }
        else{
        spinAWinTimer += 0.5f;
       if(autoNudge1Bool){
                // The counter rises by 5 while the reel moves only one stop, so a round with
                // nudgeLength 10 and a count of 0 moves each reel two stops. The equality test
                // below needs nudgeLength minus the starting count to be a multiple of 5.
                if(currentSpin1 < nudgeLength){
                // The first phase sets every autoNudgingDown flag to true, so from there each reel
                // moves with MoveReel rather than the Up variant unless its flag has been cleared.
                if(autoNudgingDown1){
                    MoveReel1();
                }else{
                    MoveReel1Up();
                }
                currentSpin1 += 5;
                }
       }
        else{
                // A reel whose nudge flag is off counts as finished, so once SpinAWinCheck clears
                // the flags, all three counters sit at nudgeLength.
                currentSpin1 = nudgeLength;
            }
        
        if(autoNudge2Bool){
                if(currentSpin2 < nudgeLength){
                if(autoNudgingDown2){
                    MoveReel2();
                }else{
                    MoveReel2Up();
                }
                currentSpin2 += 5;
                }
       }
        else{
                currentSpin2 = nudgeLength;
            }  
        
        if(autoNudge3Bool){
                if(currentSpin3 < nudgeLength){
                if(autoNudgingDown3){
                    MoveReel3();
                }else{
                    MoveReel3Up();
                }
                currentSpin3 += 5;
                }
       }
        else{
                currentSpin3 = nudgeLength;
            }
            if(currentSpin1 == nudgeLength && currentSpin2 == nudgeLength && currentSpin3 == nudgeLength){
                SpinAWinCheck();
            }
        }
       
    }


    /// <summary>
    /// Ends a nudging round. Only reel 1 is compared with spinAWinReelPos. When it matches, nudging
    /// stops on all three reels and the feature win is paid. Otherwise the three counters go back
    /// to 0, so the next call of SpinAWinv2 nudges another round.
    /// </summary>
    public void SpinAWinCheck(){
        UpdateTempReelPositions();
        

            if(reel1Position == spinAWinReelPos){
                autoNudge1Bool = false;
                autoNudge2Bool = false;
                autoNudge3Bool = false;
                CheckWinFromFeature();
            } 
            else{
                currentSpin1 = 0;
                currentSpin2 = 0;
                currentSpin3 = 0;
            }
        
    }


    /// <summary>
    /// Starts one pick-a-win spin. The amount comes from the int Random.Range with an exclusive
    /// top, so it is 4 to 7 in the super feature and 1 to 6 otherwise. Amounts 3 to 7 map to the
    /// same stops as keys 3 to 7 of AutoWinStart's tables. For amounts 1 and 2 no branch matches,
    /// and pickAWinReelPos keeps the stop from the previous spin. Each call uses up one of
    /// pickAWinSpins.
    /// </summary>
    public void PickAWinStart(){
       spinSpeed = 50;
           if(trailController.superFeature == true){
            pickAWinAmount = Random.Range(4, 8);
           }
           else{
            pickAWinAmount = Random.Range(1, 7);
           }
              if(pickAWinAmount == 3){
               pickAWinReelPos = 5;
            }
            if(pickAWinAmount == 4){
               pickAWinReelPos = 3;
            }
            if(pickAWinAmount == 5){
               pickAWinReelPos = 16;
            }
            if(pickAWinAmount == 6){
               pickAWinReelPos = 9;
            }
            if(pickAWinAmount == 7){
                pickAWinReelPos = 0;
            }
            if(pickAWinAmount >= 8){
                pickAWinReelPos = 8;
            }
            collectButton.image.color = redDark;
        startButton.image.color = redDark;
        spinLength1 = autoWinSpinLength;
        spinLength2 = autoWinSpinLength;
        spinLength3 = autoWinSpinLength;
        currentSpin1 = 0;
        currentSpin2 = 0;
        currentSpin3 = 0;
        pickAWinSpins --;
        GameControllerScript.gameState = "PickAWin";
    }

    /// <summary>
    /// Same per-call spin and snap as AutoWin, toward pickAWinReelPos. When all reels have settled
    /// the state always becomes PickAWinChoose. With no spins left the win is also taken at once,
    /// and the state must be written first because TakePickAWin only pays in that state.
    /// </summary>
    public void PickAWinSpin()
    {
        if(currentSpin1 < spinLength1){
            if(hold1 == false){
                MoveReel1();
                currentSpin1 ++;
            }
            else{
                currentSpin1 = spinLength1;
            }
            
        }
       
        else{
             while(reel1Position != pickAWinReelPos){
                    MoveReel1();
                }
        }
        if(currentSpin2 < spinLength2){
            if(hold2 == false){
                MoveReel2();
                currentSpin2 ++;
            }
            else{
                currentSpin2 = spinLength2;
            }
        }
        else{
             while(reel2Position != pickAWinReelPos){
                MoveReel2();
                }
        }
        if(currentSpin3 < spinLength3){
            if(hold3 == false){
                MoveReel3();
                currentSpin3 ++;
            }
            else{
                currentSpin3 = spinLength3;
            }
            
        }
        else{
            while(reel3Position != pickAWinReelPos){
            MoveReel3();
                }
        }
        if(currentSpin1 == spinLength1 && currentSpin2 == spinLength2 && currentSpin3 == spinLength3 && reel1Position == pickAWinReelPos && reel2Position == pickAWinReelPos && reel3Position == pickAWinReelPos){
            reel1End = 0;
            reel2End = 0;
            reel3End = 0;
            // pickAWinSpins was already decremented in PickAWinStart. So with 2 spins granted, the
            // first settle leaves 1 and waits for a choice, and the second leaves 0 and pays
            // straight away.
            if(pickAWinSpins > 0){
                GameControllerScript.gameState = "PickAWinChoose";
            }
            else{
                GameControllerScript.gameState = "PickAWinChoose";
                TakePickAWin();
            }
            

        }
    }

     /// <summary>
     /// Pays the current pick-a-win result only while the machine waits on a choice; in any other
     /// state the call does nothing.
     /// </summary>
     public void TakePickAWin(){
        if(GameControllerScript.gameState == "PickAWinChoose"){
            CheckWinFromFeature();
        }
    }

     /// <summary>
     /// Respins only from PickAWinChoose, going back through PickAWinStart, which draws a new
     /// amount and uses up another spin.
     /// </summary>
     public void PickAWinSpinAgain(){
        if(GameControllerScript.gameState == "PickAWinChoose"){
        PickAWinStart();
        }
    }

    /// <summary>
    /// Only writes the prompt to the LCD; no state, timer or reel is changed here.
    /// </summary>
    public void HiddenCash()
    {
        
          lcdText.text = "PICK A REEL!";
    }

    /// <summary>
    /// Shows three random cash values and redraws them on every call, but rolls new values only
    /// about once a second, since the timer grows by the plain frame time. Values are 3 to 10 in
    /// the super feature and 1 to 8 otherwise, the top of Random.Range being exclusive. Each roll
    /// uses up one of trailController.featurePickerAmount, and the roll that takes it to 0 or below
    /// calls CashFlashStop.
    /// </summary>
    public void CashFlash()
    {
        cashFlashTimer += Time.deltaTime*1;
        if(cashFlashTimer > 1)
        {
           if(trailController.superFeature == true){
            cashFlash1 = Random.Range(3,11);
            cashFlash2 = Random.Range(3,11);
            cashFlash3 = Random.Range(3,11);
           }
           else{
            cashFlash1 = Random.Range(1,9);
            cashFlash2 = Random.Range(1,9);
            cashFlash3 = Random.Range(1,9);
           }
            cashFlashTimer = 0;
            SoundEffectsHelper.Instance.PickSound();
            trailController.featurePickerAmount --;
            if(trailController.featurePickerAmount <= 0){
                CashFlashStop();
            }

        }
        // Cleared on every call so the LCD stays blank while the three cash texts are on show.
        lcdText.text = string.Empty;
        cashFlashText1.text = "£" + cashFlash1;
        cashFlashText2.text = "£" + cashFlash2;
        cashFlashText3.text = "£" + cashFlash3;
    }

    /// <summary>
    /// Moves from CashFlash to CashFlashWinPause with pauseTimer at 0. In any other state,
    /// including a repeat call after the switch, it does nothing.
    /// </summary>
    public void CashFlashStop(){
        
        if(GameControllerScript.gameState == "CashFlash"){
         SoundEffectsHelper.Instance.WinSelectSound();
          pauseTimer = 0;
        GameControllerScript.gameState = "CashFlashWinPause";
        } 
    }


    /// <summary>
    /// Flickers a trail target about ten times a second. Below a trail1 of 10 it draws a stop from
    /// trail1 + 1 to 11, redraws the lights through CheckTrailLights, then lights the drawn stop at
    /// featureTrail index stop - 1. For example, trail1 4 draws 5 to 11 and lights an index from 4
    /// to 10. At trail1 10 or more the pick is fixed at 9, and only index 8 blinks, alternating
    /// redLight and redDark.
    /// </summary>
    public void TrailStoppa()
    {
        trailStoppaTimer += Time.deltaTime *10;
         if(trailStoppaTimer > 1)
        {
            if(GameControllerScript.trail1 < 10){
            trailStoppaTimer = 0;
            trailStoppaRandom = Random.Range(GameControllerScript.trail1 + 1, 12);
            SoundEffectsHelper.Instance.PickSound();
            CheckTrailLights();
            featureTrail[trailStoppaRandom -1].GetComponent<UnityEngine.UI.Image>().color = redLight; 
            }
            else{
                 trailStoppaTimer = 0;
                trailStoppaRandom = 9;
                if(trailStoppaFlashBool == true){
                    featureTrail[8].GetComponent<UnityEngine.UI.Image>().color = redLight;
                    trailStoppaFlashBool = false;
                }
                else{
                 featureTrail[8].GetComponent<UnityEngine.UI.Image>().color = redDark;
                    trailStoppaFlashBool = true;
                }
                SoundEffectsHelper.Instance.PickSound();
            }
        }
    }

    /// <summary>
    /// Turns the stop on show into a number of steps to climb; for example, trail1 4 with a drawn 7
    /// gives addToTrail1 3. The state changes only from TrailStoppa, so a repeat call keeps the
    /// first result.
    /// </summary>
    public void StopTrailStoppa()
    {
        if(GameControllerScript.gameState == "TrailStoppa"){
            addToTrail1 = trailStoppaRandom -GameControllerScript.trail1;
            addingToTrailTimer = 0;
            GameControllerScript.gameState = "AddToTrailStoppa";
        }
    }

    /// <summary>
    /// Climbs the trail one step about every fifth of a second, since the timer grows by five times
    /// the frame time. Each tick that still has steps plays a blip, raises trail1 and uses up one
    /// step, and every tick redraws the lights. Example: 3 steps take three ticks, and
    /// CheckIfTrailActive runs on the third.
    /// </summary>
    public void AddToTrailStoppa(){
        addingToTrailTimer += Time.deltaTime*5;
        if(addingToTrailTimer > 1){
            if(addToTrail1 > 0){
                SoundEffectsHelper.Instance.BlipSound();
            }
               if(addToTrail1 > 0){
                   GameControllerScript.trail1 ++;
                addToTrail1--;
               }
            
            addingToTrailTimer = 0;
            CheckTrailLightsFromStoppa();
            // CheckIfTrailActive runs once the remaining steps are used up, or at once when the
            // fixed pick 9 lay below a trail1 of 10 or more.
            if(addToTrail1 <= 0){
                CheckIfTrailActive();
            }
        }
    }

    /// <summary>
    /// Lights the first trail1 of the 11 trail lamps and darkens the rest, but keeps the drawn stop
    /// lit too, so the target stays visible above the climbing trail. Example: trail1 5 with a
    /// drawn 7 lights indexes 0 to 4 and 6. The target is relit inside the loop after each lamp, so
    /// darkening a later lamp cannot clear it.
    /// </summary>
    public void CheckTrailLightsFromStoppa(){

            for (int j = 0; j < 11; j++)
        {
            if(GameControllerScript.trail1 > j)
            {
                featureTrail[j].GetComponent<UnityEngine.UI.Image>().color = redLight;
            }
            else{
                featureTrail[j].GetComponent<UnityEngine.UI.Image>().color = redDark;
            }
            featureTrail[trailStoppaRandom -1].GetComponent<UnityEngine.UI.Image>().color = redLight;
        }
    }

    /// <summary>
    /// Builds a 3 by 3 grid from the reel stops and flashes one random cell. Stops run 0 to 25 and
    /// wrap. stoppaPos 0 to 2 hold the stop after the current one, 3 to 5 the current stop, and 6
    /// to 8 the stop before it, each trio in reel 1, 2, 3 order, so cell v is on reel v % 3 + 1.
    /// Example: reel 2 on stop 0 with cell 7 lights stop 25 of reel 2.
    /// </summary>
    public void StoppaFruit()
    {
        // Positions are recomputed on every call, so the grid follows the reels even between
        // highlight changes.
        stoppaPos3 = (int)reel1Position;
        stoppaPos4 = (int)reel2Position;
        stoppaPos5 = (int)reel3Position;
        
        stoppaPos0 = (int)reel1Position;
        stoppaPos1 = (int)reel2Position;
        stoppaPos2 = (int)reel3Position;
        stoppaPos0 ++;
        stoppaPos1 ++;
        stoppaPos2 ++;
        if(stoppaPos0 > 25){
            stoppaPos0 = 0;
        }
        if(stoppaPos1 > 25){
            stoppaPos1 = 0;
        }
        if(stoppaPos2 > 25){
            stoppaPos2 = 0;
        }
        stoppaPos6 = (int)reel1Position;
        stoppaPos7 = (int)reel2Position;
        stoppaPos8 = (int)reel3Position;
        stoppaPos6 --;
        stoppaPos7 --;
        stoppaPos8 --;
        if(stoppaPos6 < 0){
            stoppaPos6 = 25;
        }
        if(stoppaPos7 < 0){
            stoppaPos7 = 25;
        }
        if(stoppaPos8 < 0){
            stoppaPos8 = 25;
        }
         // The highlight jumps about fifteen times a second; between jumps only the positions
         // above are refreshed.
         reelHighlightTimer += Time.deltaTime *15;
         if(reelHighlightTimer > 1)
        {
            reelHighlightTimer = 0;
            // The cell is drawn from 0 to 8, since Random.Range excludes 9. Every fruit, every
            // icon and the camera background are darkened first, so only the chosen cell shows
            // white.
            reelHighlightValue = Random.Range(0,9);
            for (int j = 0; j < 26; j++)
        {
            reel1Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel2Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel3Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
        }
            
        for (int j = 0; j < 26; j++)
        {
            reel1Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel2Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel3Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
        }
           cameraObject.backgroundColor = dark;
           if(reelHighlightValue == 0){
            reel1Fruits[stoppaPos0].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos0].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 1){
            reel2Fruits[stoppaPos1].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos1].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 2){
            reel3Fruits[stoppaPos2].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos2].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            if(reelHighlightValue == 3){
            reel1Fruits[stoppaPos3].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos3].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            if(reelHighlightValue == 4){
            reel2Fruits[stoppaPos4].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos4].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 5){
            reel3Fruits[stoppaPos5].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos5].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 6){
            reel1Fruits[stoppaPos6].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos6].GetComponent<UnityEngine.UI.Image>().color = white;
           }
              if(reelHighlightValue == 7){
            reel2Fruits[stoppaPos7].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos7].GetComponent<UnityEngine.UI.Image>().color = white;
           }
              if(reelHighlightValue == 8){
            reel3Fruits[stoppaPos8].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos8].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            SoundEffectsHelper.Instance.PickSound();
        }
    }

    /// <summary>
    /// Pays the symbol under the highlighted cell when stopped during StoppaFruit. The cell number
    /// picks the stop, and its reel decides which array is read: cells 0, 3 and 6 read reel1Array,
    /// cells 1, 4 and 7 read reel2Array, and cells 2, 5 and 8 read reel3Array. The symbol code in
    /// column 0, from 1 to 10, selects winValue1 to winValue10. Any other code leaves
    /// stoppaFruitCashWin as it was.
    /// </summary>
    public void StoppaFruitStop(){
        if(GameControllerScript.gameState == "StoppaFruit"){
            if(reelHighlightValue == 0){
                            stoppaFruitCheck = stoppaPos0;
                        }
                        if(reelHighlightValue == 3){
                            stoppaFruitCheck = stoppaPos3;
                        }
                        if(reelHighlightValue == 6){
                            stoppaFruitCheck = stoppaPos6;
                        }
                         if(reelHighlightValue == 1){
                            stoppaFruitCheck = stoppaPos1;
                        }
                        if(reelHighlightValue == 4){
                            stoppaFruitCheck = stoppaPos4;
                        }
                        if(reelHighlightValue == 7){
                            stoppaFruitCheck = stoppaPos7;
                        }
                         if(reelHighlightValue == 2){
                            stoppaFruitCheck = stoppaPos2;
                        }
                        if(reelHighlightValue == 5){
                            stoppaFruitCheck = stoppaPos5;
                        }
                        if(reelHighlightValue == 8){
                            stoppaFruitCheck = stoppaPos8;
                        }
                        // Example: cell 4 with reel 2 on stop 12 reads reel2Array[12, 0], and a
                        // code of 3 there pays winValue3.
                        if(reelHighlightValue == 0 || reelHighlightValue == 3 || reelHighlightValue == 6){
                            if (reel1Array[stoppaFruitCheck, 0] == 1)
                        {
                            stoppaFruitCashWin = winValue1;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 2)
                        {
                           stoppaFruitCashWin = winValue2;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 3)
                        {
                            stoppaFruitCashWin = winValue3;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 4)
                        {
                            stoppaFruitCashWin = winValue4;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 5)
                        {
                            stoppaFruitCashWin = winValue5;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 6)
                        {
                            stoppaFruitCashWin = winValue6;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 7)
                        {
                            stoppaFruitCashWin = winValue7;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 8)
                        {
                           stoppaFruitCashWin = winValue8;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 9)
                        {
                            stoppaFruitCashWin = winValue9;
                        }
                        if (reel1Array[stoppaFruitCheck, 0] == 10)
                        {
                            stoppaFruitCashWin = winValue10;
                        }
                        }
                        if(reelHighlightValue == 1 || reelHighlightValue == 4 || reelHighlightValue == 7){
                            if (reel2Array[stoppaFruitCheck, 0] == 1)
                        {
                            stoppaFruitCashWin = winValue1;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 2)
                        {
                           stoppaFruitCashWin = winValue2;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 3)
                        {
                            stoppaFruitCashWin = winValue3;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 4)
                        {
                            stoppaFruitCashWin = winValue4;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 5)
                        {
                            stoppaFruitCashWin = winValue5;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 6)
                        {
                            stoppaFruitCashWin = winValue6;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 7)
                        {
                            stoppaFruitCashWin = winValue7;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 8)
                        {
                           stoppaFruitCashWin = winValue8;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 9)
                        {
                            stoppaFruitCashWin = winValue9;
                        }
                        if (reel2Array[stoppaFruitCheck, 0] == 10)
                        {
                            stoppaFruitCashWin = winValue10;
                        }
                        }
                        if(reelHighlightValue == 2 || reelHighlightValue == 5 || reelHighlightValue == 8){
                            if (reel3Array[stoppaFruitCheck, 0] == 1)
                        {
                            stoppaFruitCashWin = winValue1;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 2)
                        {
                           stoppaFruitCashWin = winValue2;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 3)
                        {
                            stoppaFruitCashWin = winValue3;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 4)
                        {
                            stoppaFruitCashWin = winValue4;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 5)
                        {
                            stoppaFruitCashWin = winValue5;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 6)
                        {
                            stoppaFruitCashWin = winValue6;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 7)
                        {
                            stoppaFruitCashWin = winValue7;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 8)
                        {
                           stoppaFruitCashWin = winValue8;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 9)
                        {
                            stoppaFruitCashWin = winValue9;
                        }
                        if (reel3Array[stoppaFruitCheck, 0] == 10)
                        {
                            stoppaFruitCashWin = winValue10;
                        }
                        }
                        // Payment only happens while cashBankWon is false. The trail is then reset
                        // to 0 and its lights redrawn before the amount is queued in addToBank and
                        // the state moves to AddToBank. With cashBankWon true, the state stays
                        // StoppaFruit.
                        if(cashBankWon == false)
                        {
                            GameControllerScript.trail1 = 0;
                            CheckTrailLights();
                            addToBank = stoppaFruitCashWin;
                            SoundEffectsHelper.Instance.WinCashSound();
                            GameControllerScript.gameState = "AddToBank";
                        }
        }
    }
    /// <summary>
    /// Uses the same grid as StoppaFruit, but the highlight walks instead of jumping. Each call
    /// moves it one cell along the eight outer cells 0, 1, 2, 5, 8, 7, 6, 3 and back to 0, with no
    /// timer of its own and a plop sound on every step. The centre cell 4 is not in the ring, so a
    /// value of 4, or any value outside 0 to 8, matches no branch and stays as it is.
    /// </summary>
    public void ReelRoulette()
    {
        
        stoppaPos3 = (int)reel1Position;
        stoppaPos4 = (int)reel2Position;
        stoppaPos5 = (int)reel3Position;
        
        stoppaPos0 = (int)reel1Position;
        stoppaPos1 = (int)reel2Position;
        stoppaPos2 = (int)reel3Position;
        stoppaPos0 ++;
        stoppaPos1 ++;
        stoppaPos2 ++;
        if(stoppaPos0 > 25){
            stoppaPos0 = 0;
        }
        if(stoppaPos1 > 25){
            stoppaPos1 = 0;
        }
        if(stoppaPos2 > 25){
            stoppaPos2 = 0;
        }
        stoppaPos6 = (int)reel1Position;
        stoppaPos7 = (int)reel2Position;
        stoppaPos8 = (int)reel3Position;
        stoppaPos6 --;
        stoppaPos7 --;
        stoppaPos8 --;
        if(stoppaPos6 < 0){
            stoppaPos6 = 25;
        }
        if(stoppaPos7 < 0){
            stoppaPos7 = 25;
        }
        if(stoppaPos8 < 0){
            stoppaPos8 = 25;
        }
     
        
            // An else-if chain keeps each call to one step; separate ifs would chain through the
            // whole ring in one call and land back on 0.
            if(reelHighlightValue == 0){
                reelHighlightValue = 1;
            }
               else if(reelHighlightValue == 1){
                reelHighlightValue = 2;
            }
             else if(reelHighlightValue == 2){
                reelHighlightValue = 5;
            }
             else if(reelHighlightValue == 5){
                reelHighlightValue = 8;
            }
               else if(reelHighlightValue == 8){
                reelHighlightValue = 7;
            }
             else if(reelHighlightValue == 7){
                reelHighlightValue = 6;
            }
             else if(reelHighlightValue == 6){
                reelHighlightValue = 3;
            }
             else if(reelHighlightValue == 3){
                reelHighlightValue = 0;
            }
            // Both dark passes cover all 26 stops of every reel, so each call starts from a fully
            // dark grid before one cell is lit.
            for (int j = 0; j < 26; j++)
        {
            reel1Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel2Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel3Fruits[j].GetComponent<UnityEngine.UI.Image>().color = dark;
        }
            
        for (int j = 0; j < 26; j++)
        {
            reel1Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel2Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
            reel3Icon[j].GetComponent<UnityEngine.UI.Image>().color = dark;
        }
           cameraObject.backgroundColor = dark;
           if(reelHighlightValue == 0){
            reel1Fruits[stoppaPos0].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos0].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 1){
            reel2Fruits[stoppaPos1].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos1].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 2){
            reel3Fruits[stoppaPos2].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos2].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            if(reelHighlightValue == 3){
            reel1Fruits[stoppaPos3].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos3].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            if(reelHighlightValue == 4){
            reel2Fruits[stoppaPos4].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos4].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 5){
            reel3Fruits[stoppaPos5].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos5].GetComponent<UnityEngine.UI.Image>().color = white;
           }
             if(reelHighlightValue == 6){
            reel1Fruits[stoppaPos6].GetComponent<UnityEngine.UI.Image>().color = white;
            reel1Icon[stoppaPos6].GetComponent<UnityEngine.UI.Image>().color = white;
           }
              if(reelHighlightValue == 7){
            reel2Fruits[stoppaPos7].GetComponent<UnityEngine.UI.Image>().color = white;
            reel2Icon[stoppaPos7].GetComponent<UnityEngine.UI.Image>().color = white;
           }
              if(reelHighlightValue == 8){
            reel3Fruits[stoppaPos8].GetComponent<UnityEngine.UI.Image>().color = white;
            reel3Icon[stoppaPos8].GetComponent<UnityEngine.UI.Image>().color = white;
           }
            SoundEffectsHelper.Instance.PlopSound();
    }
}
