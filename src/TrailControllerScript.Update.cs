/*
 * Runs the per-frame logic of the feature board and its side games as a state machine keyed on the
 * static string GameControllerScript.gameState. Each block tests for one state and advances its
 * own timer by Time.deltaTime, often scaled. It then redraws lamps, buttons and LCD text, and on
 * passing a threshold resets that timer and writes the next state name, sometimes handing work to
 * reelController, gameController or other helper objects. The blocks are plain ifs run in order,
 * so a state written by one block is often handled by a later block in the same frame, while an
 * earlier block waits for the next frame. Several timers are shared between states, and the blink
 * clocks are advanced part-way down, so blocks above them read the previous frame's values.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System;
using Facebook.Unity;
using UnityEngine.Advertisements;

public partial class TrailControllerScript : MonoBehaviour {
	
	/// <summary>
	/// Unity calls Update once per frame. The state blocks are separate ifs rather than an else-if
	/// chain, so one frame can pass through several states. For example, CheckBoard on a type 4
	/// square writes AddingToTrails, and the AddingToTrails block further down runs in that same
	/// frame.
	/// </summary>
	void Update () {
		
		// Blinks the heart just lost for 1.1 s. Every threshold up to the current delayTimer
		// passes on each frame, and each one lights all three hearts and then dims some, so the
		// last threshold passed decides the picture. Odd tenths dim every heart from index lives
		// upward, and even tenths dim one fewer, leaving the heart at index lives lit. With lives
		// 1 and delayTimer 0.25, the 0.2 step leaves hearts 0 and 1 lit; at 0.35 the 0.3 step dims
		// heart 1 again, so it flashes every 0.1 s.
		if(GameControllerScript.gameState == "LoseLife"){

			delayTimer += Time.deltaTime;

			if(delayTimer>0.1){

				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){
					
					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==2){
					
					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			// Even steps dim one heart fewer than odd steps. With lives 2 there is no branch here,
			// so all three hearts show.
			if(delayTimer>0.2){

				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.3){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){
					
					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==2){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.4){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.5){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){
					
					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==2){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.6){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.7){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){
					
					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==2){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.8){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>0.9){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){
					
					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==2){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			if(delayTimer>1.0f){
				
				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					
				}
				if(lives==1){

					heartImages [2].SetTransparency (0.3f);					
				}
				
			}

			// At the end delayTimer is cleared and the odd-step picture stays. With no lives left
			// the state becomes GameOverPause, whose block lower down starts counting in this same
			// frame. With one or two lives, play returns to Board1Idle.
			if(delayTimer>1.1){
				
				delayTimer = 0f;

				for(int i=0; i<3; i++){
					
					heartImages [i].SetTransparency (1f);					
				}

				if(lives==0){

					heartImages [0].SetTransparency (0.3f);					

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					

					GameControllerScript.gameState = "GameOverPause";
				}
				if(lives==1){

					heartImages [1].SetTransparency (0.3f);					

					heartImages [2].SetTransparency (0.3f);					

					GameControllerScript.gameState = "Board1Idle";
				}
				if(lives==2){

					heartImages [2].SetTransparency (0.3f);					

					GameControllerScript.gameState = "Board1Idle";
				}
				
			}

		}

		// Alternates the LCD between BUST and one lit cash lamp, slowing as it goes. Each time
		// cashOrBustTimer passes cashOrBustTimerMax, the counter drops by one and the wait grows
		// by 0.01 s. If the wait began at 0.1 s, the flips would come after 0.1, 0.11 and 0.12 s,
		// and so on. When cashOrBustCounter reaches exactly 0, the value showing on that flip is
		// the result.
		if(GameControllerScript.gameState == "CashOrBust"){
			
			cashOrBustTimer += Time.deltaTime;
			
			if(cashOrBustTimer>cashOrBustTimerMax){
				
				cashOrBustTimer = 0f;
				cashOrBustCounter--;
				cashOrBustTimerMax += 0.01f;

				SoundEffectsHelper.Instance.Blip3Sound();

				// Here the value 100 stands for BUST and any other value is a lamp index. Each
				// flip swaps between them: from 100 a new index from 0 to 14 is drawn, since
				// Random.Range with ints excludes the upper bound, and from an index it goes back
				// to 100. Which side the countdown ends on therefore depends on the starting value
				// and the parity of the counter.
				if(cashOrBustValue == 100){

					cashOrBustValue = UnityEngine.Random.Range(0, 15);

				}else{

					cashOrBustValue = 100;
				}

				// All 15 lamps are dimmed first, so at most the one chosen lamp is lit after the
				// flip.
				for(int i=0; i<15; i++){
				
					cashShotsImage[i].SetTransparency (0.3f);

				}

				if(cashOrBustValue == 100){

					reelController.lcdText.text = "BUST";

				}else{

					reelController.lcdText.text = string.Empty;

					cashShotsImage[cashOrBustValue].SetTransparency (1f);

				}

				// The result is read only on the flip that brings the counter to zero, and it
				// follows the value shown on that flip.
				if(cashOrBustCounter == 0){
					
					if(cashOrBustValue == 100){

						SoundEffectsHelper.Instance.LoseSound();

						// delayTimer is zeroed so the CashOrBustLose block, which runs lower down
						// in this same frame, times its 1 s pause from here.
						delayTimer = 0f;

						GameControllerScript.gameState = "CashOrBustLose";

					}else if(cashShotsValue[cashOrBustValue] == 100){

						reelController.StartJackpot();

						if(cashShotsRed[cashShotsNumber] == 1){

							GameControllerScript.jackpotRepeat = true;
						}

					}else{

						// An ordinary lamp banks the value stored for its index; for example,
						// index 3 banks cashShotsValue[3].
						reelController.addToBank = cashShotsValue[cashOrBustValue];

						SoundEffectsHelper.Instance.WinCashSound();

						GameControllerScript.gameState = "AddToBank";
					}
					
				}
				
			}
			
		}

		// After a 1 s pause the loss raises featureBoardDifficulty by one. CheckBoard reads that
		// counter and moves to richer shot and nudge tables once it reaches 5, and again at 10.
		if(GameControllerScript.gameState == "CashOrBustLose"){

			delayTimer += Time.deltaTime;

			if(delayTimer>1.0f){

				delayTimer = 0f;

				gameController.featureBoardDifficulty++;

				TrailToIdle();
			}
		}

		// Waits 3 s before the mega streak board starts. Then all 20 lamps are marked active and
		// shown with their arrows hidden, and showMegaStreak starts the canvas fade further down.
		// The running total is printed with F0, so a total of 12.6 would show as 13.
		if(GameControllerScript.gameState == "MegaStreakStart"){

			megaStreakTimer += Time.deltaTime;

			if(megaStreakTimer>3f){
				
				megaStreakTimer = 0f;

				for(int i=0; i<20; i++){

					megaStreakActive[i] = 1;

					megaStreakCashImage[i].SetTransparency (1f);

					megaStreakArrowImage[i].SetTransparency (0f);
				}

				showMegaStreak = true;

				reelController.lcdText.text = "MEGA STREAK: £" + megaStreakWinnings.ToString("F0");

				GameControllerScript.gameState = "MegaStreak";

			}

			// Meanwhile, lamp 5 of the level 4 super-shot panel blinks from fastFlashTimer. That
			// timer climbs from 0 to 2 at five times real speed, so the lamp is dim for 0.2 s and
			// then bright for 0.2 s.
			if(fastFlashTimer<=1f){

				superShotsLevel4Image[5].SetTransparency (0.3f);

			}else if(fastFlashTimer>1.0f){
				
				superShotsLevel4Image[5].SetTransparency (1f);

			}

		}

		// Moves the arrow to a random lamp every 0.1 s. The draw covers all 20 lamps whatever
		// their megaStreakActive entry, and it can land on the same lamp twice in a row.
		// megaStreakNumber keeps the lamp last pointed at, which the win count below dims when it
		// ends.
		if(GameControllerScript.gameState == "MegaStreak"){

			megaStreakTimer += Time.deltaTime;

			if(megaStreakTimer>0.1){

				megaStreakTimer = 0f;

				megaStreakNumber = UnityEngine.Random.Range(0, 20);

				for(int i=0; i<20; i++){
					
					megaStreakArrowImage[i].SetTransparency (0f);					
				}

				megaStreakArrowImage[megaStreakNumber].SetTransparency (1f);

				SoundEffectsHelper.Instance.PickSound();

			}

		}

		// Holds a won lamp on screen for 2 s before counting it into the total.
		if(GameControllerScript.gameState == "MegaStreakWinPause"){
			
			megaStreakTimer += Time.deltaTime;

			if(megaStreakTimer>2.0f){

				megaStreakTimer = 0f;

				GameControllerScript.gameState = "MegaStreakWin";
			}
		}

		// Counts a win into megaStreakWinnings one unit at a time. The timer runs at thirty times
		// real speed, so a unit moves about every 1/30 s and a win of 5 takes about 0.17 s.
		// Rounding megaStreakWinningsToAdd to two places after each step keeps float error out of
		// the exact test against 0 below. That test relies on the amount starting as a whole
		// number: 3 steps through 2, 1 and 0.
		if(GameControllerScript.gameState == "MegaStreakWin"){
			
			megaStreakTimer += Time.deltaTime * 30;
			
			if(megaStreakTimer>1f){
				
				megaStreakTimer = 0f;

				megaStreakWinningsToAdd--;

				SoundEffectsHelper.Instance.AddToBankSound();

				megaStreakWinnings++;

                megaStreakWinningsToAdd = (float)System.Math.Round(megaStreakWinningsToAdd, 2);
            }

			// This check runs on every frame, not only on a counting step. Once the amount is used
			// up, the won lamp is dimmed and the arrow starts moving again in MegaStreak.
			if(megaStreakWinningsToAdd == 0f){

				megaStreakCashImage[megaStreakNumber].SetTransparency (0.3f);

				GameControllerScript.gameState = "MegaStreak";
			}

			// The total is redrawn on every frame in this state, so the LCD follows each unit as
			// it moves.
			reelController.lcdText.text = "MEGA STREAK: £" + megaStreakWinnings.ToString("F0");

		}

		// After a 2 s pause, the whole mega streak total goes to the bank. The achievement tests
		// are strict: 150 sets only bigWinner, 250 sets both, and exactly 100 sets neither.
		if(GameControllerScript.gameState == "MegaStreakLose"){

			megaStreakTimer += Time.deltaTime;

			if(megaStreakTimer>2f){
				
				megaStreakTimer = 0f;

				reelController.addToBank = megaStreakWinnings;

				if(megaStreakWinnings>100f){
					
					achievementObject.bigWinner = true;

				}

				if(megaStreakWinnings>200f){
					
					achievementObject.superWinner = true;

				}

				GameControllerScript.gameState = "AddToBank";

				
			}

		}

		// After 2 s, a level-up adds one super shot, marks all six lamps active again on every
		// level panel, and moves superShotsLevel one step up toward 4. superShotsUsed is set to 6,
		// 12 or 18, the count the new level starts from. This lines up the picker's last-shot test
		// at 5, 11, 17 and 23 with each level's sixth shot. At level 4 no branch matches, so only
		// the lamps and the shot count change.
		if(GameControllerScript.gameState == "SuperShotsLevelUp"){

			delayTimer += Time.deltaTime;

			if(delayTimer>2f){

				delayTimer = 0f;

				superShots ++;

				UpdateShotsText();

				for(int i=0; i<6; i++){

					superShotsActive[i] = 1;

					superShotsLevel1Image[i].SetTransparency (0.3f);

					superShotsLevel2Image[i].SetTransparency (0.3f);

					superShotsLevel3Image[i].SetTransparency (0.3f);

					superShotsLevel4Image[i].SetTransparency (0.3f);
				}

				if(superShotsLevel == 1){

					superShotsUsed = 6;
					
					superShotsLevel = 2;

					showSuperShots2 = true;
				}

				else if(superShotsLevel == 2){

					superShotsUsed = 12;
					
					superShotsLevel = 3;

					showSuperShots3 = true;
				}

				else if(superShotsLevel == 3){

					superShotsUsed = 18;
					
					superShotsLevel = 4;

					showSuperShots4 = true;
				}

				GameControllerScript.gameState = "SuperShotsPicker";
			}
		}

		// Shows the lamp just won while the player chooses to collect or shoot again.
		// fastFlashTimer switches the won lamp between full and half strength every 0.2 s; active
		// lamps sit at 0.3 and used lamps at 0.1. All four level panels are redrawn the same way.
		if(GameControllerScript.gameState == "SuperShotsCollect"){

			delayTimer += Time.deltaTime;

				if(fastFlashTimer<=1f){

					for(int i=0; i<6; i++){

						if(superShotsActive[i] == 1){
						
							superShotsLevel1Image[i].SetTransparency (0.3f);
							
							superShotsLevel2Image[i].SetTransparency (0.3f);

							superShotsLevel3Image[i].SetTransparency (0.3f);

							superShotsLevel4Image[i].SetTransparency (0.3f);

						}else{
						
							superShotsLevel1Image[i].SetTransparency (0.1f);
							
							superShotsLevel2Image[i].SetTransparency (0.1f);

							superShotsLevel3Image[i].SetTransparency (0.1f);

							superShotsLevel4Image[i].SetTransparency (0.1f);
						
						}

					}

					superShotsLevel1Image[superShotsNumber].SetTransparency (1f);
					
					superShotsLevel2Image[superShotsNumber].SetTransparency (1f);

					superShotsLevel3Image[superShotsNumber].SetTransparency (1f);

					superShotsLevel4Image[superShotsNumber].SetTransparency (1f);
					
				}else if(fastFlashTimer>1.0f){
					
					for(int i=0; i<6; i++){
						
						if(superShotsActive[i] == 1){
							
							superShotsLevel1Image[i].SetTransparency (0.3f);
							
							superShotsLevel2Image[i].SetTransparency (0.3f);

							superShotsLevel3Image[i].SetTransparency (0.3f);

							superShotsLevel4Image[i].SetTransparency (0.3f);
							
						}else{
							
							superShotsLevel1Image[i].SetTransparency (0.1f);
							
							superShotsLevel2Image[i].SetTransparency (0.1f);

							superShotsLevel3Image[i].SetTransparency (0.1f);

							superShotsLevel4Image[i].SetTransparency (0.1f);
							
						}
						
					}
					
					superShotsLevel1Image[superShotsNumber].SetTransparency (0.5f);
					
					superShotsLevel2Image[superShotsNumber].SetTransparency (0.5f);

					superShotsLevel3Image[superShotsNumber].SetTransparency (0.5f);

					superShotsLevel4Image[superShotsNumber].SetTransparency (0.5f);
					
				}
			
			// lcdFlashTimer climbs at half real speed and wraps past 2, so COLLECT shows for about
			// 2 s and the second line for about 2 s. The second line depends on whether any super
			// shots remain.
			if(lcdFlashTimer<=1f){
				
				reelController.lcdText.text = "COLLECT";
				
			}else if(superShots>0){
				
				reelController.lcdText.text = "OR SHOOT AGAIN";
				
			}else{
				
				reelController.lcdText.text = "OR PRESS START TO CONTINUE";
			}

		}

		// Flickers across the lamps while a super shot is being aimed. cashShotsTimer runs at five
		// times real speed, so a new lamp comes roughly every 0.02 s. Random draws repeat until
		// they hit a lamp whose superShotsActive entry is 1, so at least one lamp must be active
		// or the loop does not end.
		if(GameControllerScript.gameState == "SuperShotsPicker"){
			
			cashShotsTimer += Time.deltaTime*5f;
			
			if(cashShotsTimer>0.1){
				
				cashShotsTimer = 0f;

					// On the sixth shot of a level, only lamp 5 is offered. superShotsNumber is
					// fixed at 5 and the other lamps drop to 0.1. Lamp 5 blinks between full and
					// 0.3 strength as lastShotBool flips on each step.
					if(superShotsUsed == 5 || superShotsUsed == 11 || superShotsUsed == 17 || superShotsUsed == 23){

						superShotsNumber = 5;

						if(lastShotBool){

							lastShotBool = false;

							for(int i=0; i<6; i++){
								
								superShotsLevel1Image[i].SetTransparency (0.1f);
								
								superShotsLevel2Image[i].SetTransparency (0.1f);

								superShotsLevel3Image[i].SetTransparency (0.1f);

								superShotsLevel4Image[i].SetTransparency (0.1f);
							}
							
							superShotsLevel1Image[5].SetTransparency (1f);
							
							superShotsLevel2Image[5].SetTransparency (1f);

							superShotsLevel3Image[5].SetTransparency (1f);

							superShotsLevel4Image[5].SetTransparency (1f);

						}else{

							lastShotBool = true;

							for(int i=0; i<6; i++){
								
								superShotsLevel1Image[i].SetTransparency (0.1f);
								
								superShotsLevel2Image[i].SetTransparency (0.1f);

								superShotsLevel3Image[i].SetTransparency (0.1f);
								
								superShotsLevel4Image[i].SetTransparency (0.1f);								
							}

							superShotsLevel1Image[5].SetTransparency (0.3f);
							
							superShotsLevel2Image[5].SetTransparency (0.3f);

							superShotsLevel3Image[5].SetTransparency (0.3f);

							superShotsLevel4Image[5].SetTransparency (0.3f);

						}

					}else{

						// The lamp drawn on this step is lit fully over a base of 0.3 for active
						// lamps and 0.1 for used ones.
						superShotsNumber = UnityEngine.Random.Range(0, 6);
						
						while(superShotsActive[superShotsNumber] == 0){
							
							superShotsNumber = UnityEngine.Random.Range(0, 6);
						}
						
						for(int i=0; i<6; i++){
							
							if(superShotsActive[i] == 1){
								
								superShotsLevel1Image[i].SetTransparency (0.3f);
								
								superShotsLevel2Image[i].SetTransparency (0.3f);

								superShotsLevel3Image[i].SetTransparency (0.3f);
								
								superShotsLevel4Image[i].SetTransparency (0.3f);
								
							}else{
								
								superShotsLevel1Image[i].SetTransparency (0.1f);
								
								superShotsLevel2Image[i].SetTransparency (0.1f);

								superShotsLevel3Image[i].SetTransparency (0.1f);
								
								superShotsLevel4Image[i].SetTransparency (0.1f);
								
							}
							
						}
						
						superShotsLevel1Image[superShotsNumber].SetTransparency (1f);
						
						superShotsLevel2Image[superShotsNumber].SetTransparency (1f);

						superShotsLevel3Image[superShotsNumber].SetTransparency (1f);
						
						superShotsLevel4Image[superShotsNumber].SetTransparency (1f);
						
					}
				}
			
		}
		
		// Same collect display as the super shots, over the eleven feature lamps and with the
		// feature wording.
		if(GameControllerScript.gameState == "FeatureShotsCollect"){
			
			delayTimer += Time.deltaTime;

				if(fastFlashTimer<=1f){

					for(int i=0; i<11; i++){
					
						if(featureShotsActive[i] == 1 ){
					
							featureShotsImage[i].SetTransparency (0.3f);

						}else{

							featureShotsImage[i].SetTransparency (0.1f);
						}
					}

					featureShotsImage[featureShotsNumber].SetTransparency (1f);

				}else if(fastFlashTimer>1.0f){
					
					for(int i=0; i<11; i++){
						
						if(featureShotsActive[i] == 1 ){
							
							featureShotsImage[i].SetTransparency (0.3f);
							
						}else{
							
							featureShotsImage[i].SetTransparency (0.1f);
						}
					}
					
					featureShotsImage[featureShotsNumber].SetTransparency (0.5f);
					
				}
			
			if(lcdFlashTimer<=1f){
				
				reelController.lcdText.text = "COLLECT FEATURE";
				
			}else if(featureShots>0){
				
				reelController.lcdText.text = "OR SHOOT AGAIN";
				
			}else{
				
				reelController.lcdText.text = "OR PRESS START TO CONTINUE";
			}
			
		}
		
		// Feature-shot aiming works like the super-shot picker, over eleven lamps. When
		// featureShotsUsed is 10 only one lamp is left. Instead of drawing at random, the picker
		// scans up from index 0 to the first active lamp and blinks it between full strength and
		// invisible.
		if(GameControllerScript.gameState == "FeatureShotsPicker"){
			
			cashShotsTimer += Time.deltaTime*5f;
			
			if(cashShotsTimer>0.1){
				
				cashShotsTimer = 0f;

					if(featureShotsUsed == 10){

						featureShotsNumber = 0;
						
						while(featureShotsActive[featureShotsNumber] == 0){
							
							featureShotsNumber++;
						}
						
						if(lastShotBool){

							lastShotBool = false;

							for(int i=0; i<11; i++){
								
								featureShotsImage[i].SetTransparency (0.1f);							

							}

							featureShotsImage[featureShotsNumber].SetTransparency (1f);
						}

						else{

							lastShotBool = true;

							for(int i=0; i<11; i++){
								
								featureShotsImage[i].SetTransparency (0.1f);
							}

							featureShotsImage[featureShotsNumber].SetTransparency (0f);
						}

					}else{

						featureShotsNumber = UnityEngine.Random.Range(0, 11);
						
						while(featureShotsActive[featureShotsNumber] == 0){
							
							featureShotsNumber = UnityEngine.Random.Range(0, 11);
						}
						
						for(int i=0; i<11; i++){
							
							if(featureShotsActive[i] == 1 ){
								
								featureShotsImage[i].SetTransparency (0.3f);
								
							}else{
								
								featureShotsImage[i].SetTransparency (0.1f);
							}
						}
						
						featureShotsImage[featureShotsNumber].SetTransparency (1f);
					}
				
			}
			
		}
		
		// Collect display for cash shots, driven by the same fastFlashTimer and lcdFlashTimer
		// halves as the other collect states.
		if(GameControllerScript.gameState == "CashShotsCollect"){
			
			delayTimer += Time.deltaTime;

				if(fastFlashTimer<=1f){
					
					for(int i=0; i<11; i++){
						
						if(cashShotsActive[i] == 1 ){

							cashShotsImage[i].SetTransparency (0.3f);
							
						}else{
							
							cashShotsImage[i].SetTransparency (0.1f);
						}
					}

					cashShotsImage[cashShotsNumber].SetTransparency (1f);
					
				}else if(fastFlashTimer>1.0f){
					
					for(int i=0; i<11; i++){
						
						if(cashShotsActive[i] == 1 ){
							
							cashShotsImage[i].SetTransparency (0.3f);
							
						}else{
							
							cashShotsImage[i].SetTransparency (0.1f);
						}
					}
					
					cashShotsImage[cashShotsNumber].SetTransparency (0.5f);
					
				}
			
			if(lcdFlashTimer<=1f){
				
				reelController.lcdText.text = "COLLECT CASH";
				
			}else if(cashShots>0){
				
				reelController.lcdText.text = "OR SHOOT AGAIN";
				
			}else{
				
				reelController.lcdText.text = "OR PRESS START TO CONTINUE";
			}
			
		}
		
		// Cash-shot aiming over the fifteen cash lamps. At 14 used shots the one remaining active
		// lamp is found by scanning up from 0 and then blinked, as in the feature picker.
		if(GameControllerScript.gameState == "CashShotsPicker"){
			
			cashShotsTimer += Time.deltaTime*5f;
			
			if(cashShotsTimer>0.1){
				
				cashShotsTimer = 0f;
					
					if(cashShotsUsed == 14){

						cashShotsNumber = 0;
						
						while(cashShotsActive[cashShotsNumber] == 0){
							
							cashShotsNumber++;
						}
						
						if(lastShotBool){

							lastShotBool = false;

							for(int i=0; i<15; i++){
								
								cashShotsImage[i].SetTransparency (0.1f);							
								
							}
							
							cashShotsImage[cashShotsNumber].SetTransparency (1f);
						}
						
						else{

							lastShotBool = true;

							for(int i=0; i<15; i++){
								
								cashShotsImage[i].SetTransparency (0.1f);
							}
							
							cashShotsImage[cashShotsNumber].SetTransparency (0f);
						}
						
					}else{
						
						cashShotsNumber = UnityEngine.Random.Range(0, 15);
						
						while(cashShotsActive[cashShotsNumber] == 0){
							
							cashShotsNumber = UnityEngine.Random.Range(0, 15);
						}
						
						for(int i=0; i<15; i++){
							
							if(cashShotsActive[i] == 1 ){
								
								cashShotsImage[i].SetTransparency (0.3f);
								
							}else{
								
								cashShotsImage[i].SetTransparency (0.1f);
							}
						}
						
						cashShotsImage[cashShotsNumber].SetTransparency (1f);
					}
				
			}
			
		}
		
		// Cash blasts reuse the cash lamps and cashShotsNumber. Unlike the other collect states,
		// the second LCD line is always OR SHOOT AGAIN, with no check of shots left.
		if(GameControllerScript.gameState == "CashBlastsCollect"){
			
			delayTimer += Time.deltaTime;

				if(fastFlashTimer<=1f){
					
					for(int i=0; i<11; i++){
						
						if(cashShotsActive[i] == 1 ){
							
							cashShotsImage[i].SetTransparency (0.3f);
							
						}else{
							
							cashShotsImage[i].SetTransparency (0.1f);
						}
					}
					
					cashShotsImage[cashShotsNumber].SetTransparency (1f);
					
				}else if(fastFlashTimer>1.0f){
					
					for(int i=0; i<11; i++){
						
						if(cashShotsActive[i] == 1 ){
							
							cashShotsImage[i].SetTransparency (0.3f);
							
						}else{
							
							cashShotsImage[i].SetTransparency (0.1f);
						}
					}
					
					cashShotsImage[cashShotsNumber].SetTransparency (0.5f);
					
				}
			
			if(lcdFlashTimer<=1f){
				
				reelController.lcdText.text = "COLLECT CASH";
				
			}else{
				
				reelController.lcdText.text = "OR SHOOT AGAIN";
				
			}
			
		}
		
		// Cash-blast aiming has no last-shot case. Every step draws a random lamp from all fifteen
		// and draws again while that lamp's cashShotsActive entry is 0.
		if(GameControllerScript.gameState == "CashBlastsPicker"){
			
			cashShotsTimer += Time.deltaTime*5f;
			
			if(cashShotsTimer>0.1){
				
				cashShotsTimer = 0f;

					{
						
						cashShotsNumber = UnityEngine.Random.Range(0, 15);
						
						while(cashShotsActive[cashShotsNumber] == 0){
							
							cashShotsNumber = UnityEngine.Random.Range(0, 15);
						}
						
						for(int i=0; i<15; i++){
							
							if(cashShotsActive[i] == 1 ){
								
								cashShotsImage[i].SetTransparency (0.3f);
								
							}else{
								
								cashShotsImage[i].SetTransparency (0.1f);
							}
						}
						
						cashShotsImage[cashShotsNumber].SetTransparency (1f);
					}
				
			}
			
		}

		// Each show flag cross-fades one panel in and the others out, and all six fades share
		// fadeTimer. The timer runs at twenty times real speed, so a step comes about every 0.05
		// s. Each step raises the chosen canvas group's alpha by 0.1 and lowers the rest by 0.1,
		// so a panel fading in from 0 needs about ten steps, about half a second. The flag clears
		// once the chosen alpha reaches 1.
		if(showMegaStreak){

			fadeTimer += Time.deltaTime * 20;

			if(fadeTimer>1f){

				fadeTimer = 0f;

				megaStreakCanvasGroup.alpha += 0.1f;

				cashShotsCanvasGroup.alpha -= 0.1f;
				featureShotsCanvasGroup.alpha -= 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;

				if(megaStreakCanvasGroup.alpha>=1f){

					showMegaStreak = false;
				}
			}

		}
		
		// Same cross-fade with the cash-shots panel as the target; the mega streak panel is among
		// those faded out.
		if(showCashShots){
		
			fadeTimer += Time.deltaTime * 20;
		
			if(fadeTimer>1f){
				
				fadeTimer = 0f;
				
				cashShotsCanvasGroup.alpha += 0.1f;
				
				featureShotsCanvasGroup.alpha -= 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;

				megaStreakCanvasGroup.alpha -= 0.1f;

				if(cashShotsCanvasGroup.alpha>=1f){
					
					showCashShots = false;
				}
				
			}
			
		}
		
		if(showFeatureShots){
			
			fadeTimer += Time.deltaTime * 20;
			
			if(fadeTimer>1f){
				
				fadeTimer = 0f;

				cashShotsCanvasGroup.alpha -= 0.1f;

				featureShotsCanvasGroup.alpha += 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;
				
				megaStreakCanvasGroup.alpha -= 0.1f;
				
				if(featureShotsCanvasGroup.alpha>=1f){
					
					showFeatureShots = false;
				}
				
			}
			
		}
		
		// The super shots have one canvas group per level. showSuperShots1 to 4 choose which
		// level's panel becomes visible; CheckBoard sets the flag matching superShotsLevel, and a
		// level-up sets the next one.
		if(showSuperShots1){
			
			fadeTimer += Time.deltaTime * 20;
			
			if(fadeTimer>1f){
				
				fadeTimer = 0f;

				cashShotsCanvasGroup.alpha -= 0.1f;

				featureShotsCanvasGroup.alpha -= 0.1f;
				
				superShots1CanvasGroup.alpha += 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;

				megaStreakCanvasGroup.alpha -= 0.1f;
				
				if(superShots1CanvasGroup.alpha>=1f){
					
					showSuperShots1 = false;
				}
				
			}
			
		}
		
		if(showSuperShots2){
			
			fadeTimer += Time.deltaTime * 20;
			
			if(fadeTimer>1f){
				
				fadeTimer = 0f;

				cashShotsCanvasGroup.alpha -= 0.1f;

				featureShotsCanvasGroup.alpha -= 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				
				superShots2CanvasGroup.alpha += 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;

				megaStreakCanvasGroup.alpha -= 0.1f;
				
				if(superShots2CanvasGroup.alpha>=1f){
					
					showSuperShots2 = false;
				}
				
			}
			
		}
		
		if(showSuperShots3){
			
			fadeTimer += Time.deltaTime * 20;
			
			if(fadeTimer>1f){
				
				fadeTimer = 0f;

				cashShotsCanvasGroup.alpha -= 0.1f;

				featureShotsCanvasGroup.alpha -= 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				
				superShots3CanvasGroup.alpha += 0.1f;
				superShots4CanvasGroup.alpha -= 0.1f;

				megaStreakCanvasGroup.alpha -= 0.1f;
				
				if(superShots3CanvasGroup.alpha>=1f){
					
					showSuperShots3 = false;
				}
				
			}
			
		}
		
		if(showSuperShots4){
			
			fadeTimer += Time.deltaTime * 20;
			
			if(fadeTimer>1f){
				
				fadeTimer = 0f;

				cashShotsCanvasGroup.alpha -= 0.1f;

				featureShotsCanvasGroup.alpha -= 0.1f;
				superShots1CanvasGroup.alpha -= 0.1f;
				superShots2CanvasGroup.alpha -= 0.1f;
				superShots3CanvasGroup.alpha -= 0.1f;
				
				superShots4CanvasGroup.alpha += 0.1f;

				megaStreakCanvasGroup.alpha -= 0.1f;
				
				if(superShots4CanvasGroup.alpha>=1f){
					
					showSuperShots4 = false;
				}
				
			}
			
		}
		
		// FlashFeature is called on every frame whatever the state, after the fades and before the
		// pause and choice states below.
		FlashFeature();
		
		// After the extra life saves the player from a mine, 1 s passes before play returns to
		// Board1Idle.
		if(GameControllerScript.gameState == "SavedByExtraLifePause"){
			
			pauseTimer += Time.deltaTime;
			
			if(pauseTimer>1f){
				
				pauseTimer = 0f;
				GameControllerScript.gameState = "Board1Idle";
				
			}
			
		}
		
		// Alternates every second between offering the normal cash trail and the super cash trail,
		// as featureSelectTimer runs from 0 to 2 s. In the first second, the lamps below redTrail
		// are lit blue and superBool is false. In the second, the lamps below redTrailSuper are
		// lit red and superBool is true, so superBool matches the offer on screen. With redTrail
		// 4, lamps 0 to 3 light.
		if(GameControllerScript.gameState == "TakeCashOrSuperCash"){

			pauseTimer += Time.deltaTime;

			featureSelectTimer += Time.deltaTime;

			if(featureSelectTimer<=1f){

				for(int i = 0; i < 11; i++){

					cashLights[i].SetTransparency (0.5f);

					cashLights[i].color = white;

				}

				for(int i = 0; i < 11; i++){

					if(redTrail>i){
						cashLights[i].SetTransparency (1f);

						cashLights[i].color = blueLightCash;
					}
				}

				superBool = false;

				reelController.lcdText.text = "COLLECT CASH";
			}

			else if(featureSelectTimer>1f){


				for(int i = 0; i < 11; i++){

					cashLights[i].SetTransparency (0.5f);

					cashLights[i].color = white;

				}

				for(int i = 0; i < 11; i++){
					
					if(redTrailSuper>i){
						cashLights[i].SetTransparency (1f);

						cashLights[i].color = redLight;
					}
				}

				superBool = true;

				reelController.lcdText.text = "COLLECT SUPER CASH";

			}

			if(featureSelectTimer>2f){

				featureSelectTimer = 0f;

			}

		}

		// The feature version of the same choice. First the blueTrail lamps light blue with
		// superFeature false, then the blueTrailSuper lamps light orange with superFeature true.
		// The coffin, cash hi-lo and thunderstorm code read superFeature, so the choice made here
		// changes their ranges.
		if(GameControllerScript.gameState == "TakeFeatureOrSuperFeature"){
			
			pauseTimer += Time.deltaTime;
			
			featureSelectTimer += Time.deltaTime;
			
			if(featureSelectTimer<=1f){


				for(int i = 0; i < 11; i++){

					featureLights[i].SetTransparency (0.5f);

					featureLights[i].color = white;

				}

				for(int i = 0; i < 11; i++){

					if(blueTrail>i){
						featureLights[i].SetTransparency (1f);

						featureLights[i].color = blueLight;
					}
				}
				

				superFeature = false;

				reelController.lcdText.text = "COLLECT FEATURE";
			}
			
			else if(featureSelectTimer>1f){

				for(int i = 0; i < 11; i++){

					featureLights[i].SetTransparency (0.5f);
					featureLights[i].color = white;
				}

				for(int i = 0; i < 11; i++){

					if(blueTrailSuper>i){
						featureLights[i].SetTransparency (1f);

						featureLights[i].color = orange;
					}
				}

				superFeature = true;

				reelController.lcdText.text = "COLLECT SUPER FEATURE";


			}
			
			if(featureSelectTimer>2f){
				
				featureSelectTimer = 0f;
				
			}
			
		}
		
		// Shows a cash amount that runs up and down like a pulse, one step every 1/40 s. The
		// amount climbs to cashPulseTempMax, then falls back to 1 and climbs again. Each time the
		// peak is reached, a new peak is drawn from 10 up to one below cashPulseMaxAmount. With a
		// peak of 12 the display reads 1, 2 up to 12, then 11 down to 1.
		if(GameControllerScript.gameState == "CashPulse"){

			reelController.lcdText.text = "£" + cashPulseAmount;

			cashPulseTimer += Time.deltaTime * 40;

			if(cashPulseTimer>1f){
				
				cashPulseTimer = 0f;

				if(cashPulseUp){

					cashPulseAmount ++;

				}else{
					
					cashPulseAmount --;
				}

			}

			if(cashPulseAmount == 1){

				cashPulseUp = true;
			}

			if(cashPulseAmount == cashPulseTempMax){

				cashPulseUp = false;

				cashPulseTempMax = UnityEngine.Random.Range(10, cashPulseMaxAmount);
			}

		}

		// Opens the three coffins over one second. At 0.1 s the closed images vanish, and then the
		// open images fade in by 0.1 every tenth of a second. At 1 s each coffin gets an amount, 3
		// to 5 for a super feature and 2 to 4 otherwise.
		if(GameControllerScript.gameState == "OpenCoffinAnim"){

			openCoffinTimer += Time.deltaTime;

			if(openCoffinTimer>0.1){

				openCoffinClosedImage1.image.SetTransparency (0f);
				openCoffinClosedImage2.image.SetTransparency (0f);
				openCoffinClosedImage3.image.SetTransparency (0f);

				openCoffinImage1.SetTransparency (0.1f);
				openCoffinImage2.SetTransparency (0.1f);
				openCoffinImage3.SetTransparency (0.1f);
			}

			if(openCoffinTimer>0.2){
				
				openCoffinImage1.SetTransparency (0.2f);
				openCoffinImage2.SetTransparency (0.2f);
				openCoffinImage3.SetTransparency (0.2f);
			}

			if(openCoffinTimer>0.3){
				
				openCoffinImage1.SetTransparency (0.3f);
				openCoffinImage2.SetTransparency (0.3f);
				openCoffinImage3.SetTransparency (0.3f);
			}

			if(openCoffinTimer>0.4){
				
				openCoffinImage1.SetTransparency (0.4f);
				openCoffinImage2.SetTransparency (0.4f);
				openCoffinImage3.SetTransparency (0.4f);
			}

			if(openCoffinTimer>0.5){
				
				openCoffinImage1.SetTransparency (0.5f);
				openCoffinImage2.SetTransparency (0.5f);
				openCoffinImage3.SetTransparency (0.5f);
			}

			if(openCoffinTimer>0.6){
				
				openCoffinImage1.SetTransparency (0.6f);
				openCoffinImage2.SetTransparency (0.6f);
				openCoffinImage3.SetTransparency (0.6f);
			}

			if(openCoffinTimer>0.7){
				
				openCoffinImage1.SetTransparency (0.7f);
				openCoffinImage2.SetTransparency (0.7f);
				openCoffinImage3.SetTransparency (0.7f);
			}

			if(openCoffinTimer>0.8){
				
				openCoffinImage1.SetTransparency (0.8f);
				openCoffinImage2.SetTransparency (0.8f);
				openCoffinImage3.SetTransparency (0.8f);
			}

			if(openCoffinTimer>0.9){
				
				openCoffinImage1.SetTransparency (0.9f);
				openCoffinImage2.SetTransparency (0.9f);
				openCoffinImage3.SetTransparency (0.9f);
			}

			if(openCoffinTimer>=1f){
				
				openCoffinImage1.SetTransparency (1f);
				openCoffinImage2.SetTransparency (1f);
				openCoffinImage3.SetTransparency (1f);

				if(superFeature){

					openCoffinAmount1 = UnityEngine.Random.Range(3, 6);
					openCoffinAmount2 = UnityEngine.Random.Range(3, 6);
					openCoffinAmount3 = UnityEngine.Random.Range(3, 6);

				}else{
					
					openCoffinAmount1 = UnityEngine.Random.Range(2, 5);
					openCoffinAmount2 = UnityEngine.Random.Range(2, 5);
					openCoffinAmount3 = UnityEngine.Random.Range(2, 5);
				}

				// Amounts start at 1 but the image arrays start at 0, hence the minus 1; an amount
				// of 4 lights image 3.
				openCoffinCashImage1[openCoffinAmount1-1].SetTransparency (1f);
				openCoffinCashImage2[openCoffinAmount2-1].SetTransparency (1f);
				openCoffinCashImage3[openCoffinAmount3-1].SetTransparency (1f);

				openCoffinTimer = 0f;

				// OpenCoffinReveal is handled lower down in this same frame, so the prize is set
				// straight away from openCoffinPicked.
				GameControllerScript.gameState = "OpenCoffinReveal";
				
			}
		}

		// Reveals one money-picker box over half a second, with the timer running at double speed.
		// At the end the pick count rises, the box's tier image is shown, and its cash is added to
		// reelController.addToBank with +=, so the prize is the sum of all boxes picked. Each of
		// the sixteen boxes has its own image array, indexed by that box's tier in
		// moneyPickerAmounts.
		if(GameControllerScript.gameState == "MoneyPickerAnim"){
			
			openCoffinTimer += Time.deltaTime * 2;
			
			if(openCoffinTimer>0.1){
				
				// The button image is hidden first so the box face shows while its fade runs.
				moneyPickerButtons[moneyPickerPicked].image.SetTransparency (0f);

				moneyPickerImage[moneyPickerPicked].SetTransparency (0.1f);
							}
			
			if(openCoffinTimer>0.2){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.2f);

			}
			
			if(openCoffinTimer>0.3){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.3f);

			}
			
			if(openCoffinTimer>0.4){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.4f);

			}
			
			if(openCoffinTimer>0.5){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.5f);

			}
			
			if(openCoffinTimer>0.6){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.6f);


			}
			
			if(openCoffinTimer>0.7){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.7f);


			}
			
			if(openCoffinTimer>0.8){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.8f);


			}
			
			if(openCoffinTimer>0.9){
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (0.9f);

			}
			
			if(openCoffinTimer>=1f){

				moneyPickerPicks ++;
				
				moneyPickerImage[moneyPickerPicked].SetTransparency (1f);

				moneyPickerHighlightImage[moneyPickerPicked].SetTransparency (1f);

				if(moneyPickerPicked == 0){
		
					moneyPickerCashImage0[moneyPickerAmounts[0]].SetTransparency (1f);

					reelController.addToBank += moneyPickerCashValues[0];

				}

				if(moneyPickerPicked == 1){
					
					moneyPickerCashImage1[moneyPickerAmounts[1]].SetTransparency (1f);
					
					reelController.addToBank += moneyPickerCashValues[1];
					
				}

				if(moneyPickerPicked == 2){
					
					moneyPickerCashImage2[moneyPickerAmounts[2]].SetTransparency (1f);
					
					reelController.addToBank += moneyPickerCashValues[2];
					
				}

				if(moneyPickerPicked == 3){
					
					moneyPickerCashImage3[moneyPickerAmounts[3]].SetTransparency (1f);

					reelController.addToBank += moneyPickerCashValues[3];
					
				}

				if(moneyPickerPicked == 4){
					
					moneyPickerCashImage4[moneyPickerAmounts[4]].SetTransparency (1f);

					reelController.addToBank += moneyPickerCashValues[4];
					
				}

				if(moneyPickerPicked == 5){
					
					moneyPickerCashImage5[moneyPickerAmounts[5]].SetTransparency (1f);

					reelController.addToBank += moneyPickerCashValues[5];
					
				}

				if(moneyPickerPicked == 6){
						
							moneyPickerCashImage6[moneyPickerAmounts[6]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[6];

						}

				if(moneyPickerPicked == 7){
						
							moneyPickerCashImage7[moneyPickerAmounts[7]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[7];

						}

				if(moneyPickerPicked == 8){
						
							moneyPickerCashImage8[moneyPickerAmounts[8]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[8];

						}

				if(moneyPickerPicked == 9){
						
							moneyPickerCashImage9[moneyPickerAmounts[9]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[9];
						}

				if(moneyPickerPicked == 10){
						
							moneyPickerCashImage10[moneyPickerAmounts[10]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[10];

						}

				if(moneyPickerPicked == 11){
						
							moneyPickerCashImage11[moneyPickerAmounts[11]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[11];

						}

				if(moneyPickerPicked == 12){
						
				
							moneyPickerCashImage12[moneyPickerAmounts[12]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[12];

						}

				if(moneyPickerPicked == 13){
						
							moneyPickerCashImage13[moneyPickerAmounts[13]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[13];
						}

				if(moneyPickerPicked == 14){
						
							moneyPickerCashImage14[moneyPickerAmounts[14]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[14];

						}

				if(moneyPickerPicked == 15){
						
							moneyPickerCashImage15[moneyPickerAmounts[15]].SetTransparency (1f);
											
							reelController.addToBank += moneyPickerCashValues[15];

						}

				openCoffinTimer = 0f;

				// After the fifth pick, every box's tier and face is shown and moneyPickerTimer
				// starts the 3 s reveal. Before that, the state returns to MoneyPicker for the
				// next pick.
				if(moneyPickerPicks>=5){

					moneyPickerCashImage0[moneyPickerAmounts[0]].SetTransparency (1f);
					moneyPickerCashImage1[moneyPickerAmounts[1]].SetTransparency (1f);
					moneyPickerCashImage2[moneyPickerAmounts[2]].SetTransparency (1f);
					moneyPickerCashImage3[moneyPickerAmounts[3]].SetTransparency (1f);
					moneyPickerCashImage4[moneyPickerAmounts[4]].SetTransparency (1f);
					moneyPickerCashImage5[moneyPickerAmounts[5]].SetTransparency (1f);
					moneyPickerCashImage6[moneyPickerAmounts[6]].SetTransparency (1f);
					moneyPickerCashImage7[moneyPickerAmounts[7]].SetTransparency (1f);
					moneyPickerCashImage8[moneyPickerAmounts[8]].SetTransparency (1f);
					moneyPickerCashImage9[moneyPickerAmounts[9]].SetTransparency (1f);
					moneyPickerCashImage10[moneyPickerAmounts[10]].SetTransparency (1f);
					moneyPickerCashImage11[moneyPickerAmounts[11]].SetTransparency (1f);
					moneyPickerCashImage12[moneyPickerAmounts[12]].SetTransparency (1f);
					moneyPickerCashImage13[moneyPickerAmounts[13]].SetTransparency (1f);
					moneyPickerCashImage14[moneyPickerAmounts[14]].SetTransparency (1f);
					moneyPickerCashImage15[moneyPickerAmounts[15]].SetTransparency (1f);

					for(int i=0; i<16; i++){
						
						moneyPickerImage[i].SetTransparency (1f);

					}

					moneyPickerTimer = 0;

					GameControllerScript.gameState = "MoneyPickerReveal";

				}else{

					GameControllerScript.gameState = "MoneyPicker";

				}

			}
		}

		// Ends the money picker after 3 s on the full board. The achievement tests read the summed
		// addToBank, so five picks worth 3 each give 15 and set neither flag. AddToBank is written
		// last, after TrailToIdle and the canvas hide.
		if(GameControllerScript.gameState == "MoneyPickerReveal"){

			moneyPickerTimer += Time.deltaTime;

			if(moneyPickerTimer>3f){

				TrailToIdle();
				gameController.HideMoneyPickerFeatureCanvas();

				if(reelController.addToBank>100f){
					
					achievementObject.bigWinner = true;
					
				}
				
				if(reelController.addToBank>200f){
					
					achievementObject.superWinner = true;
					
				}

				GameControllerScript.gameState = "AddToBank";

			}

		}

		// Turns the picked coffin's amount into a prize. openCoffinPicked 1 to 3 selects the
		// coffin, and its amount 1 to 5 selects winValue1 to winValue5. For example, coffin 2 with
		// amount 4 banks reelController.winValue4. The block runs once and moves straight to
		// AddToBank.
		if(GameControllerScript.gameState == "OpenCoffinReveal"){

			if(openCoffinPicked == 1){

				openCoffinBGImage1.SetTransparency (1f);

				if(openCoffinAmount1 == 1){
					
					reelController.addToBank = reelController.winValue1;

				}

				if(openCoffinAmount1 == 2){
					
					reelController.addToBank = reelController.winValue2;

				}
				if(openCoffinAmount1 == 3){
					
					reelController.addToBank = reelController.winValue3;

				}

				if(openCoffinAmount1 == 4){
					
					reelController.addToBank = reelController.winValue4;

				}

				if(openCoffinAmount1 == 5){
					
					reelController.addToBank = reelController.winValue5;

				}

			}

			if(openCoffinPicked == 2){

				openCoffinBGImage2.SetTransparency (1f);

				if(openCoffinAmount2 == 1){
					
					reelController.addToBank = reelController.winValue1;
					
				}
				
				if(openCoffinAmount2 == 2){
					
					reelController.addToBank = reelController.winValue2;
					
				}
				if(openCoffinAmount2 == 3){
					
					reelController.addToBank = reelController.winValue3;
					
				}
				
				if(openCoffinAmount2 == 4){
					
					reelController.addToBank = reelController.winValue4;
					
				}
				
				if(openCoffinAmount2 == 5){
					
					reelController.addToBank = reelController.winValue5;
					
				}

			}

			if(openCoffinPicked == 3){

				openCoffinBGImage3.SetTransparency (1f);

				if(openCoffinAmount3 == 1){
					
					reelController.addToBank = reelController.winValue1;
					
				}
				
				if(openCoffinAmount3 == 2){
					
					reelController.addToBank = reelController.winValue2;
					
				}
				if(openCoffinAmount3 == 3){
					
					reelController.addToBank = reelController.winValue3;
					
				}
				
				if(openCoffinAmount3 == 4){
					
					reelController.addToBank = reelController.winValue4;
					
				}
				
				if(openCoffinAmount3 == 5){
					
					reelController.addToBank = reelController.winValue5;
					
				}

			}

			GameControllerScript.gameState = "AddToBank";

		}

		// After 1 s of GameOverPause the feature ends: difficulty goes up by one, as on a
		// cash-or-bust loss, and TrailToIdle runs. gameOverTimer is not cleared here;
		// StartFeatureAnim zeroes it when the next feature begins.
		if(GameControllerScript.gameState == "GameOverPause"){
			
			gameOverTimer += Time.deltaTime;
			
			if(gameOverTimer>1f){
				
				gameController.featureBoardDifficulty++;

				reelController.lcdText.text = "OUT OF LIVES - GAME OVER";

				SoundEffectsHelper.Instance.LoseSound();

				TrailToIdle();
			}

		}

		// Cycles the idle LCD on a 9 s loop, with later checks overwriting earlier ones on each
		// frame. From 0 to 3 s it prompts to move on, from 3 to 6 s it offers to collect nudges,
		// and from 6 to 9 s it shows the best nudge win; the last two show only on a type 13
		// square. CheckBoard sets idleStartTimerFeature to 6 on that square, so the best win shows
		// first.
		if(GameControllerScript.gameState == "Board1Idle"){

			idleStartTimerFeature += Time.deltaTime;

			if(idleStartTimerFeature>=0f){
			
				reelController.lcdText.text = "PRESS START TO MOVE ON";
			}

			if(idleStartTimerFeature>=3f){
				
				if(board1Type[board1Pos] == 13){
					
					reelController.lcdText.text = "OR COLLECT NUDGES";
					
				}else{

					reelController.lcdText.text = "PRESS START TO MOVE ON";
				}
			}
			
			if(idleStartTimerFeature>=6f){
				
				if(board1Type[board1Pos] == 13){
					
					reelController.lcdText.text = "NUDGES BEST WIN: £" + reelController.bestAutoNudge;
				}else{
				
					reelController.lcdText.text = "PRESS START TO MOVE ON";
				}
				}
			
			if(idleStartTimerFeature>9f){

				idleStartTimerFeature = 0f;

			}
		}

		// The shared blink clocks. flashTimer wraps at flashTimerMax, and the buttons use its two
		// halves. fastFlashTimer runs at five times speed and wraps at 2, a 0.4 s cycle.
		// lcdFlashTimer runs at half speed and wraps past 2, a 4 s cycle.
		flashTimer += Time.deltaTime;

		if(flashTimer >= flashTimerMax ){

			flashTimer = 0f;
		}

		fastFlashTimer += Time.deltaTime * 5;

		if(fastFlashTimer >= 2f ){
			
			fastFlashTimer = 0f;
		}

		lcdFlashTimer += Time.deltaTime / 2;

		if(lcdFlashTimer >2f ){

			lcdFlashTimer = 0f;
		}

		// Once any streak has been gained, the streak button blinks between two purples in the
		// idle and collect states.
		if(GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "CashShotsCollect"){
				
				if(streak>0){
					
					if(flashTimer < flashTimerMax /2){
						
						streakButton.image.color = purpleDark;
						
					}else{
						
						streakButton.image.color = purpleLight;
					}
					
				}
			
		}

		// Both take buttons blink in the idle and question states. The collect button blinks too,
		// but only in Board1Idle on a type 4 square, the square CheckBoard sends to the bank.
		if(GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "Question" ){
			
			if(flashTimer < flashTimerMax /2){

				takeCashButton.image.color = buttonDark;

				takeFeatureButton.image.color = buttonDark;
				
				if(board1Type[board1Pos] == 4 && GameControllerScript.gameState == "Board1Idle"){
					
					collectButton.image.color = buttonDark;
					
				}
				
				
			}else{
				
				takeCashButton.image.color = buttonLight;
				
				takeFeatureButton.image.color = buttonLight;
				
				if(board1Type[board1Pos] == 4 && GameControllerScript.gameState == "Board1Idle"){

					collectButton.image.color = buttonLight;
					
				}
				
			}
			
		}

		// During the cash choice only the take-cash button blinks; the feature choice below does
		// the same for take-feature.
		if(GameControllerScript.gameState == "TakeCashOrSuperCash"){
			
			if(flashTimer < flashTimerMax /2){


				takeCashButton.image.color = buttonDark;
				
				
				
			}else{
				

				takeCashButton.image.color = buttonLight;
				
					
				
			}
		}

		if(GameControllerScript.gameState == "TakeFeatureOrSuperFeature"){

			if(flashTimer < flashTimerMax /2){
				

				
				takeFeatureButton.image.color = buttonDark;
				
				
				
			}else{
				

				
				takeFeatureButton.image.color = buttonLight;
				
					
				
			}
		}
		
		if(GameControllerScript.gameState == "TakeAWin" ){
			
			if(flashTimer < flashTimerMax /2){
				
				takeCashButton.image.color = buttonDark;
				
				takeFeatureButton.image.color = buttonDark;
				
			}else{
				
				takeCashButton.image.color = buttonLight;
				
				takeFeatureButton.image.color = buttonLight;
				
			}
			
		}
		
		// One second after the question is stopped, QuestionPicked is called. questionStopTimer is
		// zeroed when a question square starts, not in this block.
		if(GameControllerScript.gameState == "QuestionStopped"){
			
			questionStopTimer += Time.deltaTime;
			
			if(questionStopTimer>1.0f){

				QuestionPicked();
				

			}
		}

		if(GameControllerScript.gameState == "StartTakeBank"){
		
			startCashBankTimer += Time.deltaTime;

			// Waits 2s, then moves the bank into winnings one unit at a time, 30 units a second;
			// a last part of a unit, such as the 0.50 of 2.50, moves in one step.
			if(startCashBankTimer>2f){

				addingToTrailTimer += Time.deltaTime * 30;
				
				
				if(addingToTrailTimer>1f){

					SoundEffectsHelper.Instance.AddToBankSound();

					float unit = cashBank < 1f ? cashBank : 1f;

					cashBank -= unit;
					
					addingToTrailTimer = 0f;

					addingToBank += unit;

                    // Rounding both totals to two places after each step stops float error from
                    // leaving amounts such as 0.4999 that would print wrongly in the F2 text.
                    cashBank = (float)System.Math.Round(cashBank, 2);

					cashBankText.text = "£" + cashBank.ToString("F2");

                    addingToBank = (float)System.Math.Round(addingToBank, 2);

                    reelController.lcdText.text = "WINNINGS: £" + addingToBank;

					
				}
				
				// The 0.01 margin lets the transfer finish if only a tiny remainder is left.
				// Writing the CashBank pref makes the emptied bank persist across restarts, and
				// TakeBank below runs in this same frame.
				if(cashBank<= 0.01f){

					SoundEffectsHelper.Instance.WinCashSound();

					startCashBankTimer = 0f;

					PlayerPrefs.SetFloat("CashBank", cashBank);

					GameControllerScript.gameState = "TakeBank";

					reelController.cashBankWon = false;
				}
			}
		}
		
		// Passes the transferred total to reelController.addToBank in one go and clears the stored
		// bank, both on screen and in PlayerPrefs.
		if(GameControllerScript.gameState == "TakeBank"){
			
			reelController.addToBank = addingToBank;

			GameControllerScript.gameState = "AddToBank";
			
			cashBank = 0f;
			
			cashBankText.text = "£0.00";
			
			PlayerPrefs.SetFloat("CashBank", cashBank);
		}
		

		// Stoppa spins a light round the 16 squares. stoppaTimer runs at a hundred times speed and
		// is not cleared in this block. After the first 0.01 s, every frame picks a fresh random
		// square and board1Pos follows it.
		if(GameControllerScript.gameState == "Stoppa"){

			stoppaStartTimer += Time.deltaTime * 10;

			stoppaTimer += Time.deltaTime * 100;

				if(stoppaTimer>1.0f && activeBoard == 1){

					for(int i=0; i<16; i++){
						
						boardLights1[i].SetTransparency (0.5f);
						
						boardLightBG[i].SetTransparency (0f);
					}
					
					stoppaPosition = UnityEngine.Random.Range(0, 16);	
					
					board1Pos = stoppaPosition;	
					
					boardLights1[stoppaPosition].SetTransparency (1f);
					
					boardLightBG[stoppaPosition].SetTransparency (1f);
					
				}
		}

		// After 1 s in HiLoCash the LCD asks for a guess; hiloCashTimer is cleared when
		// HiLoCashPause hands over.
		if(GameControllerScript.gameState =="HiLoCash"){

			hiloCashTimer += Time.deltaTime;

			if(hiloCashTimer>1f){

				reelController.lcdText.text = "GUESS HI OR LO TO WIN MORE";
			}
			
		}

		// Shows the HI and LO buttons during hi-lo play, and also on the board when no cash,
		// feature or super shots remain; they blink in turn on the halves of flashTimer. HI stays
		// dark on 12 and LO on 1, since no higher or lower number exists. A button turns yellow
		// when its guess cannot lose, HI on 1 and LO on 12, or when the matching forced-win flag
		// is set.
		if(GameControllerScript.gameState =="HiLoCash" || GameControllerScript.gameState =="HiLoContinue" || ((GameControllerScript.gameState == "Board1Idle" || GameControllerScript.gameState == "SuperShotsCollect" || GameControllerScript.gameState == "FeatureShotsCollect" || GameControllerScript.gameState == "CashShotsCollect") && (cashShots == 0 && featureShots == 0 && superShots == 0))){
			
			hold2Text.text = "HI";
			
			hold3Text.text = "LO";
			
			if(flashTimer < flashTimerMax /2){

				if(hiLoNumber != 12){

					if(hiLoNumber == 1){
					
						hold2Button.image.color = buttonLight;
						hiButton.image.color = yellow;

					}else{
						
						if(hiloForceWinHiBool){

							hold2Button.image.color = buttonLight;
							hiButton.image.color = yellow;
							
						}else{

							hold2Button.image.color = buttonLight;
							hiButton.image.color = buttonLight;
						}
					}

				}else{
					
					hold2Button.image.color = buttonDark;
					hiButton.image.color = buttonDark;
				}
				
				hold3Button.image.color = buttonDark;
				loButton.image.color = buttonDark;
				
			}else{
				
				hold2Button.image.color = buttonDark;
				hiButton.image.color = buttonDark;
				
				if(hiLoNumber != 1){

					if(hiLoNumber == 12){
						
						hold3Button.image.color = buttonLight;
						loButton.image.color = yellow;
						
					}else{
						
						if(hiloForceWinLoBool){
							
							hold3Button.image.color = buttonLight;
							loButton.image.color = yellow;
							
						}else{

							hold3Button.image.color = buttonLight;
							loButton.image.color = buttonLight;

						}
					}
				}else{
					
					hold3Button.image.color = buttonDark;
					loButton.image.color = buttonDark;
				}
				
			}
			
		}

		// AddingToRed is called on each frame while addingToRed is above zero. Only after that
		// does the cash hi-lo restart, with a cleared timer.
		if(GameControllerScript.gameState =="HiLoCashPause"){
			
			if(addingToRed>0){

				AddingToRed();
				
			}else{
				
					hiloCashTimer = 0f;

					GameControllerScript.gameState = "HiLoCash";
				
			}
			
		}
		
		// After 1 s the loss is shown and AddRedAmountToBankLose runs; pauseTimer is not cleared
		// in this block.
		if(GameControllerScript.gameState == "HiLoCashLosePause"){
			
			pauseTimer += Time.deltaTime;
			
			if(pauseTimer>1f){
				
				reelController.lcdText.text = "LOSE";

				AddRedAmountToBankLose();
				
			}
			
		}
			
			// Alternates the gambler display every cashGamblerSpeed seconds. One step shows
			// amounts 1 and 3, the next shows amounts 1 and 2, and cashGamblerBool holds which
			// pair is up. cashGamblerStarted is set on the first step.
			if(GameControllerScript.gameState == "CashGambler"){
				
				cashGamblerTimer += Time.deltaTime;
				
				if(cashGamblerTimer>cashGamblerSpeed){
					
					cashGamblerStarted = true;
					cashGamblerTimer = 0f;
					
					if(cashGamblerBool == false){
						
						cashGamblerBool = true;
						
						cashGamblerText1.text = "£" + cashGamblerAmount1;
						
						cashGamblerText2.text = string.Empty;
						
						cashGamblerText3.text = "£" + cashGamblerAmount3;
						
					}else{
						
						cashGamblerBool = false;
						
						cashGamblerText1.text = "£" + cashGamblerAmount1;
						
						cashGamblerText2.text = "£" + cashGamblerAmount2;
						
						cashGamblerText3.text = string.Empty;
					}
				}
			}
			
			// A 1 s pause before the gambler display starts alternating again.
			if(GameControllerScript.gameState =="CashGamblerPause"){
				
				pauseTimer += Time.deltaTime;
				
				if(pauseTimer>1f){
					
					pauseTimer = 0f;
					
					GameControllerScript.gameState = "CashGambler";
					
				}
				
			}
			
			// On a gambler loss the texts clear after 1 s. A positive cashGamblerAmount1 is still
			// banked; only an amount of 0 or less ends with the lose sound and TrailToIdle.
			if(GameControllerScript.gameState =="CashGamblerLosePause"){
				
				pauseTimer += Time.deltaTime;
				
				if(pauseTimer>1f){
					
					cashGamblerText1.text = string.Empty;
					
					cashGamblerText2.text = string.Empty;
					
					cashGamblerText3.text = string.Empty;
					
					pauseTimer = 0f;
					
					if(cashGamblerAmount1>0f){
						
						reelController.addToBank = cashGamblerAmount1;
						
						GameControllerScript.gameState = "AddToBank";
						
					}else{
						
						SoundEffectsHelper.Instance.LoseSound();

						TrailToIdle();
					}
					
					
				}
				
			}

		// Spells CONTINUE one letter at a time, back and forth, with the LCD showing the first
		// count letters. The count steps every 1/15 s and bounces between 1 and 8. Going up, 9 is
		// replaced by 7 and the direction flips; going down, 0 is replaced by 2. The sequence
		// therefore runs 1 to 8, then 7 down to 1, then 2 and up again.
		if(GameControllerScript.gameState == "SkillContinue"){

			skillContinueStart += Time.deltaTime;

			skillContinueTimer += Time.deltaTime * 15;

			if(skillContinueTimer>1f){
				
				skillContinueTimer = 0f;

					if(skillContinueCountingUp){

						skillContinueCount ++;

					}else{

						skillContinueCount --;
					}

				if(skillContinueCount>8){
					
					skillContinueCount = 7;
					
					skillContinueCountingUp = false;

				}
				
				if(skillContinueCount<1){
					
					skillContinueCount = 2;
					
					skillContinueCountingUp = true;
				}

				
			}

			if(skillContinueCount == 1){
				
				reelController.lcdText.text = "C";
				
			}
			
			if(skillContinueCount == 2){
				
				reelController.lcdText.text = "CO";
				
			}
			
			if(skillContinueCount == 3){
				
				reelController.lcdText.text = "CON";
				
			}
			
			if(skillContinueCount == 4){
				
				reelController.lcdText.text = "CONT";
				
			}
			
			if(skillContinueCount == 5){
				
				reelController.lcdText.text = "CONTI";
				
			}
			
			if(skillContinueCount == 6){
				
				reelController.lcdText.text = "CONTIN";
				
			}
			
			if(skillContinueCount == 7){
				
				reelController.lcdText.text = "CONTINU";
				
			}
			
			if(skillContinueCount == 8){
				
				reelController.lcdText.text = "CONTINUE";
				
			}

		}

		// Holds a successful skill stop for 1 s, reusing skillContinueTimer, then returns to
		// Board1Idle.
		if(GameControllerScript.gameState =="SkillStopSuccess"){

			skillContinueTimer += Time.deltaTime;
			
			if(skillContinueTimer>1f){
				
				skillContinueTimer = 0f;

				GameControllerScript.gameState = "Board1Idle";

			}

		}

		if(GameControllerScript.gameState == "MagmaWinPause"){

			magmaTimer += Time.deltaTime;

			if(magmaTimer>1f){

				magmaTimer = 0f;

				GameControllerScript.gameState = "Magma";

			}
			
		}

		// EruptionStart is called every 0.03 s, with the timer running at a hundred times speed.
		// Once eruptionCounter passes 50, which is after 51 calls if it began at 0, the state
		// moves to EruptionPause. The counter is not cleared in this block.
		if(GameControllerScript.gameState == "EruptionStart"){
			
			eruptionTimer += Time.deltaTime * 100;

			if(eruptionTimer>3f){
				
				eruptionTimer = 0f;

				EruptionStart();

				eruptionCounter++;

				if(eruptionCounter>50){
					
					GameControllerScript.gameState = "EruptionPause";


				}

			}
			
		}

		// After 1.5 s all 38 feature texts are blanked and the state becomes Eruption.
		// eruptionTimer is not cleared, so the Eruption block just below sees it above 1.5 in the
		// same frame and makes its first call at once.
		if(GameControllerScript.gameState == "EruptionPause"){
			
			eruptionTimer += Time.deltaTime;
			
			if(eruptionTimer>1.5){
				
				for(int i=0; i<38; i++){

					featureText[i].text = string.Empty;


					reelController.lcdText.text = "PICK A SELECTION";
				}
				
				GameControllerScript.gameState = "Eruption";

			}
			
		}

		// Eruption is then called every 1.5 s for as long as this state holds.
		if(GameControllerScript.gameState == "Eruption"){
				
			eruptionTimer += Time.deltaTime;

			if(eruptionTimer>1.5){
				
				eruptionTimer = 0f;

				Eruption();
				
			}

		}

			// The current square blinks by reelController.fastFlashTimer, not this class's own
			// timer, and is lit while that value is below 0.5. Its background stays on.
			if(GameControllerScript.gameState == "Board1Idle"){

				if(reelController.fastFlashTimer<0.5){
					
					boardLights1[board1Pos].SetTransparency (1f);
					
					boardLightBG[board1Pos].SetTransparency (1f);
					
				}else{
					
					boardLights1[board1Pos].SetTransparency (0.5f);
					
					boardLightBG[board1Pos].SetTransparency (1f);

				}

			}
			
			// Advances one square every half second round the 16-square loop, wrapping from 15 to
			// 0, and relights only the new square. This block takes no exit.
			if(GameControllerScript.gameState == "Taxi1"){
				
				movingTimer += Time.deltaTime*2f;
				
				if(movingTimer>1f){

					SoundEffectsHelper.Instance.PickSound();

					board1Pos++;
					
					if(board1Pos >= 16){
						
						board1Pos = 0;
					}
					
					movingTimer = 0f;
					
					for(int i=0; i<16; i++){
						
						boardLights1[i].SetTransparency (0.5f);
						
						boardLightBG[i].SetTransparency (0f);
					}
					
					boardLights1[board1Pos].SetTransparency (1f);
					
					boardLightBG[board1Pos].SetTransparency (1f);
					
				}
				
			}
			
			// Walks board1Pos forward by the number of squares in moving. movingTimer runs at five
			// times speed, so a movingTimerMax of 1 gives a step every 0.2 s and 0.4 gives a step
			// every 0.08 s. Squares passed stay lit as a trail. From square 14, a move of 3 visits
			// 15, 0 and 1.
			if(GameControllerScript.gameState == "Moving1"){

				movingTimer += Time.deltaTime*5f;

				if(movingTimer>movingTimerMax && moving>0){

					boardLights1[board1Pos].SetTransparency (1f);

					boardLightBG[board1Pos].SetTransparency (1f);

					board1Pos++;
						
						if(board1Pos >= 16){
							
							board1Pos = 0;
						}

						moving--;

						movingTimer = 0f;

					boardLights1[board1Pos].SetTransparency (1f);

					boardLightBG[board1Pos].SetTransparency (1f);

					}
				
				// One interval after the last step, the trail is cleared to just the landing
				// square and, on board 1, CheckBoard takes over.
				if(moving<=0 && movingTimer>movingTimerMax){

					for(int i=0; i<16; i++){
						
						boardLights1[i].SetTransparency (0.5f);
						
						boardLightBG[i].SetTransparency (0f);
					}
					
					boardLights1[board1Pos].SetTransparency (1f);
					
					boardLightBG[board1Pos].SetTransparency (1f);

					if(activeBoard == 1){

						GameControllerScript.gameState = "CheckBoard";

					}
					
				}
				
			}

			// Acts on the landed square's board1Type, after calling AllButtonsDark. The ifs are
			// not chained, but they all test the same square type, so one branch acts and writes
			// the next state.
			if(GameControllerScript.gameState == "CheckBoard"){

			reelController.AllButtonsDark();

			// Cash-shots square. randomNumber runs from 1 to 100, and the table depends on
			// featureBoardDifficulty. Below 5, a draw of 1 to 4 gives 3 shots (4%), 5 to 49 gives
			// 2 (45%), and 50 to 100 gives 1 (51%). From 5 to 9 the split is 19%, 40% and 41%;
			// from 10 up it is 29%, 40% and 31%.
			if(board1Type[board1Pos] == 1){
				
				randomNumber = UnityEngine.Random.Range(1, 101);
			
				if(gameController.featureBoardDifficulty<5){
					
					if(randomNumber<5){
						
						cashShots = 3;
						
					}else if(randomNumber<50){
						
						cashShots = 2;
						
					}else if(randomNumber<101){
						
						cashShots = 1;
						
					}
					
				}else if(gameController.featureBoardDifficulty<10){
						
						if(randomNumber<20){
							
							cashShots = 3;
							
						}else if(randomNumber<60){
							
							cashShots = 2;
							
						}else if(randomNumber<101){
							
							cashShots = 1;
							
						}
						
					}else if(gameController.featureBoardDifficulty>=10){
						
						if(randomNumber<30){
							
							cashShots = 3;
							
						}else if(randomNumber<70){
							
							cashShots = 2;
							
						}else if(randomNumber<101){
							
							cashShots = 1;
							
						}
						
					}

				reelController.lcdText.text = "CASH SHOTS: " + cashShots;
				
				UpdateShotsText();
				
				GameControllerScript.gameState = "CashShotsPicker";
				
				showCashShots = true;

				CheckForForcedWinHiLo();
				
			}

			// Feature shots use their own tiers. Below difficulty 5 the split is the same 4%, 45%
			// and 51% as cash; from 5 to 9 it is 9%, 50% and 41%; from 10 up it is 19%, 50% and
			// 31%.
			if(board1Type[board1Pos] == 2){
				
				randomNumber = UnityEngine.Random.Range(1, 101);

				if(gameController.featureBoardDifficulty<5){

					if(randomNumber<5){
						
						featureShots = 3;
						
					}else if(randomNumber<50){
						
						featureShots = 2;
						
					}else if(randomNumber<101){
						
						featureShots = 1;
						
					}

				}else if(gameController.featureBoardDifficulty<10){

					if(randomNumber<10){
						
						featureShots = 3;
						
					}else if(randomNumber<60){
						
						featureShots = 2;
						
					}else if(randomNumber<101){
						
						featureShots = 1;
						
					}

				}else if(gameController.featureBoardDifficulty>=10){

					if(randomNumber<20){
						
						featureShots = 3;
						
					}else if(randomNumber<70){
						
						featureShots = 2;
						
					}else if(randomNumber<101){
						
						featureShots = 1;
						
					}

				}
				
				reelController.lcdText.text = "FEATURE SHOTS: " + featureShots;
				
				UpdateShotsText();
				
				GameControllerScript.gameState = "FeatureShotsPicker";
				
				showFeatureShots = true;

				CheckForForcedWinHiLo();
				
			}



			// A question square starts the question reel with both question timers zeroed.
			if(board1Type[board1Pos] == 3){
				
				SoundEffectsHelper.Instance.QuestionSound();
				
				questionTimer = 0f;
				
				GameControllerScript.gameState = "QuestionStart";
				
				questionStopTimer = 0f;
				
			}

			// Types 4 and 6 to 12 only queue additions. AddingToTrails, lower down in this same
			// frame, carries them out one per frame in its priority order.
			if(board1Type[board1Pos] == 4){

				addingToBank = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

			// A mine. delayTimer is zeroed so the LoseLife heart blink starts from its beginning,
			// before LoseLife itself runs.
			if(board1Type[board1Pos] == 5){


				reelController.lcdText.text = "MINE HIT! - LOSE A LIFE";

				delayTimer = 0f;
				
				LoseLife();
				
			}

			if(board1Type[board1Pos] == 6){

				addingToPounds = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}


		if(board1Type[board1Pos] == 7){

				addingToBonus = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

		if(board1Type[board1Pos] == 8){

				addingToMatrix = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

		// Type 9 queues four additions at once: red, blue, bank and matrix. Because red and blue
		// are both pending, AddingToTrails adds to them together if the two trails are the same
		// length.
		if(board1Type[board1Pos] == 9){

				addingToRed = 1;

				addingToBlue = 1;

				addingToBank = 1;

				addingToMatrix = 1;
				
				GameControllerScript.gameState = "AddingToTrails";
				
			}


		if(board1Type[board1Pos] == 10){

				addingToRedSuper = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

		if(board1Type[board1Pos] == 11){

				addingToBlueSuper = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

		if(board1Type[board1Pos] == 12){

				addingToHearts = 1;

				GameControllerScript.gameState = "AddingToTrails";
				
			}

		// The nudge count rolls its own randomNumber. The tiers are the same as the shot tables.
		if(board1Type[board1Pos] == 13){

				randomNumber = UnityEngine.Random.Range(1, 101);

				// Nudges are added to featureNudges rather than replacing it, so they build on the
				// amount drawn when the feature started.
				if(gameController.featureBoardDifficulty<5){

					if(randomNumber<5){
				
						featureNudges += 3;
				
					}else if(randomNumber<50){
				
						featureNudges += 2;
				
					}else if(randomNumber<101){
				
						featureNudges += 1;
				
					}

				}else if(gameController.featureBoardDifficulty<10){

					if(randomNumber<10){
				
					featureNudges += 3;
				
					}else if(randomNumber<60){
				
						featureNudges += 2;
				
					}else if(randomNumber<101){
				
						featureNudges += 1;
				
					}

				}else if(gameController.featureBoardDifficulty>=10){

					if(randomNumber<20){
				
						featureNudges += 3;
				
					}else if(randomNumber<70){
				
						featureNudges += 2;
				
					}else if(randomNumber<101){
				
						featureNudges += 1;
				
					}

				}

				// To work out the best win, the nudges are lent to the reel controller.
				// nudgesFromFeature and GameControllerScript.nudges are set, CheckBestWin runs,
				// and both are put back to false and 0. Setting idleStartTimerFeature to 6 makes
				// Board1Idle show that best win first.
				idleStartTimerFeature = 6f;

				reelController.nudgesFromFeature = true;

				GameControllerScript.nudges = featureNudges;

				reelController.CheckBestWin();

				reelController.nudgesFromFeature = false;

				GameControllerScript.nudges = 0;

				featureNudgesText.text = featureNudges.ToString();

				SoundEffectsHelper.Instance.AddNudgeSound();

				GameControllerScript.gameState = "AddingToTrails";
				
				CheckForForcedWinHiLo();
				
			}

		// Super shots use the same tiers as cash shots, and the panel for the current
		// superShotsLevel fades in.
		if(board1Type[board1Pos] == 14){
				
				
				randomNumber = UnityEngine.Random.Range(1, 101);
				
				if(gameController.featureBoardDifficulty<5){
					
					if(randomNumber<5){
						
						superShots = 3;
						
					}else if(randomNumber<50){
						
						superShots = 2;
						
					}else if(randomNumber<101){
						
						superShots = 1;
						
					}
					
				}else if(gameController.featureBoardDifficulty<10){
					
					if(randomNumber<20){
						
						superShots = 3;
						
					}else if(randomNumber<60){
						
						superShots = 2;
						
					}else if(randomNumber<101){
						
						superShots = 1;
						
					}
					
				}else if(gameController.featureBoardDifficulty>=10){
					
					if(randomNumber<30){
						
						superShots = 3;
						
					}else if(randomNumber<70){
						
						superShots = 2;
						
					}else if(randomNumber<101){
						
						superShots = 1;
						
					}

				}
				
				reelController.lcdText.text = "SUPER SHOTS: " + superShots;
				
				UpdateShotsText();
				
				GameControllerScript.gameState = "SuperShotsPicker";

				if(superShotsLevel == 1){
					
					showSuperShots1 = true;
					
				}
				
				if(superShotsLevel == 2){
					
					showSuperShots2 = true;
					
				}
				
				if(superShotsLevel == 3){
					
					showSuperShots3 = true;
					
				}
				
				if(superShotsLevel == 4){
					
					showSuperShots4 = true;
					
				}

				CheckForForcedWinHiLo();

				
			}

		// A streak square adds one only while streak is below 6, the number of streak lamps.
		// Either way it moves on to AddingToTrails.
		if(board1Type[board1Pos] == 15){

				if(streak<6){
					addingToStreak = 1;
					
				}
				
				GameControllerScript.gameState = "AddingToTrails";

				CheckForForcedWinHiLo();
				
			}
			
		}

		// After 1 s the eruption animation starts, with thunder and all 38 feature lights set to
		// white2.
		if(GameControllerScript.gameState == "PreEruptionPause"){
				
				eruptionTimer += Time.deltaTime;
				
				if(eruptionTimer>1f){

					eruptionTimer = 0f;
					
					GameControllerScript.gameState = "EruptionStartAnim";
					
					SoundEffectsHelper.Instance.ThunderStormSound();

				for(int i=0; i<38; i++){
					featureLights[i].color = white2;
				}

				}

			}

		// A second dispatch on board1Type for the CheckBoard1 state. Here a cash square adds to
		// the red trail and a feature square to the blue trail instead of giving shots. A mine
		// checks extraLife rather than lives.
		if(GameControllerScript.gameState == "CheckBoard1"){

				if(board1Type[board1Pos] == 1){
					
					//Cash
					
					addingToRed = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}
				
				if(board1Type[board1Pos] == 2){
					
					addingToBlue = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}


				if(board1Type[board1Pos] == 3){
					
					//Question
					
					SoundEffectsHelper.Instance.QuestionSound();
					
					questionTimer = 0f;
					
					GameControllerScript.gameState = "QuestionStart";
					
					questionStopTimer = 0f;
					
				}
				
				if(board1Type[board1Pos] == 4){
					
					//Cashpot
					
					addingToBank = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}

				// With no extra life, a mine ends the game through GameOverPause. With one, the
				// life is used up and hearts is set to 0 with all three heart images at half
				// strength. Play then resumes after SavedByExtraLifePause.
				if(board1Type[board1Pos] == 5){
					
					//Mine
					
					if(!extraLife){

						reelController.lcdText.text = "GAME OVER";

						SoundEffectsHelper.Instance.LoseSound();

						GameControllerScript.gameState = "GameOverPause";
						
					}else if(extraLife){

						extraLife = false;

						extraLifeText.color = invisible;

						hearts = 0;

						heartImages [0].SetTransparency (0.5f);
							
						heartImages [1].SetTransparency (0.5f);
							
						heartImages [2].SetTransparency (0.5f);

						SoundEffectsHelper.Instance.ExtraLifeSound();

						reelController.lcdText.text = "SAVED BY YOUR EXTRA LIFE!";

						pauseTimer = 0f;

						GameControllerScript.gameState = "SavedByExtraLifePause";

					}
					
				}
				
				if(board1Type[board1Pos] == 6){
					
					addingToPounds = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}

				if(board1Type[board1Pos] == 7){
					
					addingToBonus = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}
				
				if(board1Type[board1Pos] == 8){
					
					//Matrix
					
					addingToMatrix = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}
				
				if(board1Type[board1Pos] == 9){
					
					addingToRed = 1;
					
					addingToBlue = 1;
					
					addingToBank = 1;
					
					addingToMatrix = 1;
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}

				// A type 10 square on 3 or 15 moves play onto board 2, entering at board2Pos 2 or
				// 10. The board lights turn dark green, with the square just left shown light. On
				// any other type 10 square this dispatch only prints MOVING IN.
				if(board1Type[board1Pos] == 10){

					reelController.lcdText.text = "MOVING IN";

					if(board1Pos == 3){
							
							for(int i = 0; i<24; i++){

								boardLights1[i].color = greenDark;
					}
						
							boardLights1[3].color = greenLight;
						
						board2Pos = 2;
						
						activeBoard = 2;
						
						GameControllerScript.gameState = "Board2Idle";
						
					}
					
					else if(board1Pos == 15){

						boardLights1[15].color = greenLight;
							
						for(int i = 0; i<24; i++){
								
						boardLights1[i].color = greenDark;
							}
						
						boardLights1[15].color = greenLight;
						
						board2Pos = 10;
						
						activeBoard = 2;
						
						GameControllerScript.gameState = "Board2Idle";
						
					}
					
				}
				
			}

		// Shows question marks for 1.2 s before the question reel starts.
		if(GameControllerScript.gameState == "QuestionStart"){

				reelController.lcdText.text = "??????????";

				questionTimer += Time.deltaTime;

				if(questionTimer > 1.2){

					questionTimer = 0f;

					GameControllerScript.gameState = "Question";

				}


			}

		// Cycles questionText entries 0 to 6 every 0.05 s, with the timer running at twenty times
		// speed, so questionText needs at least seven entries. questionType keeps its place
		// between questions.
		if(GameControllerScript.gameState == "Question"){

				questionTimer += Time.deltaTime*20;

				if(questionTimer>1f){

					questionTimer = 0f;
					
					questionType ++;
						
					if (questionType > 6) {
						
						questionType = 0;
						
					}

					reelController.lcdText.text =  questionText[questionType];
					}
				}
			
			// Until the player stops it, the roulette lights its six icons in turn every 0.05 s,
			// wrapping from 5 to 0.
			if(GameControllerScript.gameState == "StartFeatureSpinner"){

				reelController.lcdText.text =  "STOP THE FEATURE ROULETTE";

				featureSpinnerTimer += Time.deltaTime;

				if(featureSpinnerTimer>0.05){

					SoundEffectsHelper.Instance.PickSound();
					
					featureSpinnerTimer = 0f;

					for(int i=0; i<6; i++){
						
						featureSpinnerImage[i].SetTransparency (0.2f);
					}

					featureSpinnerAmount ++;

					if(featureSpinnerAmount >5){
						
						featureSpinnerAmount = 0;
					}

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);

				}


			}

			// After the stop, the roulette keeps stepping for featureSpinnerSpins more steps.
			// While fewer than 15 spins remain, each step adds 0.05 s to the wait before the next
			// one, so the wheel slows toward the end. When the count reaches exactly 0, the icon
			// lit on that step is the feature and is named on the LCD.
			if(GameControllerScript.gameState == "FeatureSpinner"){
				
				reelController.lcdText.text =  string.Empty;
				
				featureSpinnerTimer += Time.deltaTime;
				
				if(featureSpinnerTimer>featureSpinnerTimerMax){
					
					featureSpinnerTimer = 0f;

					if(featureSpinnerSpins<15){

						featureSpinnerTimerMax += 0.05f;

					}
					
					
					for(int i=0; i<6; i++){
						
						featureSpinnerImage[i].SetTransparency (0.2f);
					}
					
					featureSpinnerAmount ++;
					
					if(featureSpinnerAmount >5){
						
						featureSpinnerAmount = 0;
					}
					
					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);

					featureSpinnerSpins --;

					if(featureSpinnerSpins == 0){



						SoundEffectsHelper.Instance.SplatSound();

						if(featureSpinnerAmount == 0){

							reelController.lcdText.text = "WHACK A FRUIT!";
						}
						
						if(featureSpinnerAmount == 1){

							reelController.lcdText.text = "HIDDEN TREASURE!";
						}
						
						if(featureSpinnerAmount == 2){

							reelController.lcdText.text = "REEL ROULETTE!";
						}
						
						if(featureSpinnerAmount == 3){

							reelController.lcdText.text = "FRUIT SPLAT!";
						}
						
						if(featureSpinnerAmount == 4){

							reelController.lcdText.text = "SPIN A WIN";
						}
						
						if(featureSpinnerAmount == 5){

							reelController.lcdText.text = "BUBBLE POP!";
						}
						
						GameControllerScript.gameState = "FeatureSpinnerPickPause";

					}else{

						SoundEffectsHelper.Instance.PickSound();
					}
					
					
				}
				
				
			}

			// Blinks the chosen icon every 0.1 s for 1.1 s, then from 1.1 s starts the chosen
			// feature. featureSpinnerTimer is not cleared here, so the launch code runs on every
			// frame past 1.1 s while this state holds.
			if(GameControllerScript.gameState == "FeatureSpinnerPickPause"){

				featureSpinnerTimer += Time.deltaTime;

				if(featureSpinnerTimer>0.1){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);
					
				}

				if(featureSpinnerTimer>0.2){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (0.2f);
					
				}

				if(featureSpinnerTimer>0.3){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);
					
				}

				if(featureSpinnerTimer>0.4){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (0.2f);
					
				}

				if(featureSpinnerTimer>0.5){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);
					
				}

				if(featureSpinnerTimer>0.6){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (0.2f);
					
				}

				if(featureSpinnerTimer>0.7){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);
					
				}

				if(featureSpinnerTimer>0.8){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (0.2f);
					
				}

				if(featureSpinnerTimer>0.9){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);
					
				}

				if(featureSpinnerTimer>1f){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (0.2f);
					
				}

				if(featureSpinnerTimer>1.1){

					featureSpinnerImage[featureSpinnerAmount].SetTransparency (1f);

					if(featureSpinnerAmount == 5){

						poundGrabberObject.PoundGrabberStartScreen();

					}

					// Icon 1 sets up the money picker: sixteen boxes get tiers in shuffled order,
					// and each tier becomes a cash value. Tier 0 pays 0.2, 1 pays 0.5, 2 pays 1, 3
					// pays 2 and 4 pays 3. Every cash image of every box is then hidden, all
					// buttons are shown and enabled, and the canvas opens in MoneyPicker.
					if(featureSpinnerAmount == 1){

					ResetFeatureBoard();

					moneyPickerPicks = 0;

					ShuffleArray(moneyPickerAmounts);

					for(int i = 0; i<16; i++){

						if(moneyPickerAmounts[i] == 0){

							moneyPickerCashValues[i] = 0.2f;
						}

						if(moneyPickerAmounts[i] == 1){

							moneyPickerCashValues[i] = 0.5f;
						}

						if(moneyPickerAmounts[i] == 2){

							moneyPickerCashValues[i] = 1f;
						}

						if(moneyPickerAmounts[i] == 3){

							moneyPickerCashValues[i] = 2f;
						}

						if(moneyPickerAmounts[i] == 4){

							moneyPickerCashValues[i] = 3f;
						}

					}

					for(int i = 0; i<5; i++){

						moneyPickerCashImage0[i].SetTransparency (0f);
						moneyPickerCashImage1[i].SetTransparency (0f);
						moneyPickerCashImage2[i].SetTransparency (0f);
						moneyPickerCashImage3[i].SetTransparency (0f);
						moneyPickerCashImage4[i].SetTransparency (0f);
						moneyPickerCashImage5[i].SetTransparency (0f);
						moneyPickerCashImage6[i].SetTransparency (0f);
						moneyPickerCashImage7[i].SetTransparency (0f);
						moneyPickerCashImage8[i].SetTransparency (0f);
						moneyPickerCashImage9[i].SetTransparency (0f);
						moneyPickerCashImage10[i].SetTransparency (0f);
						moneyPickerCashImage11[i].SetTransparency (0f);
						moneyPickerCashImage12[i].SetTransparency (0f);
						moneyPickerCashImage13[i].SetTransparency (0f);
						moneyPickerCashImage14[i].SetTransparency (0f);
						moneyPickerCashImage15[i].SetTransparency (0f);
					}

					for(int i = 0; i<16; i++){

						moneyPickerButtons[i].image.SetTransparency (1f);
						moneyPickerImage[i].SetTransparency (0f);
						moneyPickerHighlightImage[i].SetTransparency (0f);
					}

					for(int i = 0; i<16; i++){

						moneyPickerButtons[i].enabled = true;
					}

					GameControllerScript.gameState = "MoneyPicker";

					gameController.ShowMoneyPickerFeatureCanvas();

				}

				if(featureSpinnerAmount == 2){

					GameControllerScript.gameState = "ReelRoulette";
				}

				if(featureSpinnerAmount == 4){

					GameControllerScript.gameState = "SpinAWinStart";
				}

				if(featureSpinnerAmount == 0){

					whackAFruitObject.WhackAFruitStartScreen();
				}

				if(featureSpinnerAmount == 3){

						fruitSplatObject.FruitSplatStartScreen();
				}

					achievementObject.totalFeaturesPlayed ++;

					}
			}

		// Starts a feature trail. On every frame of this state, the shot lamps are reset to
		// active, half strength and yellow, red markers are cleared, and all 16 squares are lit.
		// Then the lights go out from the middle outward: square 8 at 0.2 s, then 7 and 9, and so
		// on to 1 and 15 at 1.6 s, leaving square 0 lit.
		if(GameControllerScript.gameState == "StartFeatureAnim"){

			showFeatureShots = true;
			
			for(int i=0; i<6; i++){
				
				streakImage[i].SetTransparency (0.5f);
			}
			
			for(int i=0; i<6; i++){
				
				superShotsActive[i] = 1;
				
				superShotsLevel1Image[i].SetTransparency (0.5f);
				superShotsLevel2Image[i].SetTransparency (0.5f);
				superShotsLevel3Image[i].SetTransparency (0.5f);
				superShotsLevel4Image[i].SetTransparency (0.5f);
				
			}
			
			for(int i=0; i<15; i++){
				
				cashShotsActive[i] = 1;
				
				cashShotsImage[i].SetTransparency (0.5f);
				
				cashShotsImage[i].color = yellow;
				
				cashShotsRed[i] = 0;
			}
			
			for(int i=0; i<11; i++){
				
				featureShotsActive[i] = 1;
				
				featureShotsImage[i].SetTransparency (0.5f);
				
				featureShotsImage[i].color = yellow;
				
				featureShotsRed[i] = 0;
			}
			
			for(int i=0; i<16; i++){
				
				boardLights1[i].SetTransparency (1f);
				boardLightBG[i].SetTransparency (1f);
				
			}
			
			board1Pos = 0;
			
			featureStartTimer += Time.deltaTime;

			if(featureStartTimer>0.2){

				boardLights1[8].SetTransparency (0.5f);
				
				boardLightBG[8].SetTransparency (0f);

			}
			
			if(featureStartTimer>0.4){

				boardLights1[7].SetTransparency (0.5f);
				boardLights1[9].SetTransparency (0.5f);
				
				boardLightBG[7].SetTransparency (0f);
				boardLightBG[9].SetTransparency (0f);
				
			}

			if(featureStartTimer>0.6){
				
				boardLights1[6].SetTransparency (0.5f);
				boardLights1[10].SetTransparency (0.5f);
				
				boardLightBG[6].SetTransparency (0f);
				boardLightBG[10].SetTransparency (0f);
				
			}

			if(featureStartTimer>0.8){
				
				boardLights1[5].SetTransparency (0.5f);
				boardLights1[11].SetTransparency (0.5f);
				
				boardLightBG[5].SetTransparency (0f);
				boardLightBG[11].SetTransparency (0f);
				
			}

			if(featureStartTimer>1f){
				
				boardLights1[4].SetTransparency (0.5f);
				boardLights1[12].SetTransparency (0.5f);
				
				boardLightBG[4].SetTransparency (0f);
				boardLightBG[12].SetTransparency (0f);
				
			}

			if(featureStartTimer>1.2){
				
				boardLights1[3].SetTransparency (0.5f);
				boardLights1[13].SetTransparency (0.5f);
				
				boardLightBG[3].SetTransparency (0f);
				boardLightBG[13].SetTransparency (0f);
				
			}

			if(featureStartTimer>1.4){
				
				boardLights1[2].SetTransparency (0.5f);
				boardLights1[14].SetTransparency (0.5f);
				
				boardLightBG[2].SetTransparency (0f);
				boardLightBG[14].SetTransparency (0f);
				
			}

			if(featureStartTimer>1.6){
				
				boardLights1[1].SetTransparency (0.5f);
				boardLights1[15].SetTransparency (0.5f);
				
				boardLightBG[1].SetTransparency (0f);
				boardLightBG[15].SetTransparency (0f);

				// At 1.6 s the trail state is reset: three lives, empty trails, super shots back
				// to level 1, and no shots or streak.
				gameOverTimer = 0f;
				
				hold1Button.image.color = buttonDark;

				bonus = 0;

				reelController.clearNudges();

				board1Pos = 0;
				addingToTrailCounter = 5;
				blueTrail = 0;
				redTrail = 0;
				redTrailSuper = 0;
				blueTrailSuper = 0;
				
				superFeature = false;

				invincibleMove = 0;

				superShotsLevel = 1;

				streak = 0;

				lives = 3;

				heartImages [0].SetTransparency (1f);

				heartImages [1].SetTransparency (1f);
				
				heartImages [2].SetTransparency (1f);

				cashShotsUsed = 0;
				featureShotsUsed = 0;
				superShotsUsed = 0;

				lastShotBool = false;

				cashShots = 0;
				featureShots = 0;
				superShots = 0;

				// The number of red lamps to add and the starting nudges are drawn here, with
				// goingRed giving larger ranges. A GameControllerScript.trail1 of 102 to 109
				// replaces them with that branch's ranges, which widen as the value rises. Integer
				// Random.Range excludes its upper bound, so Range(1, 3) gives 1 or 2.
				if(reelController.goingRed){

					cashShotsRedToAdd = UnityEngine.Random.Range(4, 10);
					featureShotsRedToAdd = UnityEngine.Random.Range(4, 8);
					featureNudges = UnityEngine.Random.Range(4, 8);

				}else{
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureNudges = UnityEngine.Random.Range(1, 5);
				}

				if(GameControllerScript.trail1 == 102){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureNudges = UnityEngine.Random.Range(1, 5);
					
				}
				
				if(GameControllerScript.trail1 == 103){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 3);
					featureNudges = UnityEngine.Random.Range(1, 5);
					
				}
				
				if(GameControllerScript.trail1 == 104){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 4);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 4);
					featureNudges = UnityEngine.Random.Range(1, 5);
					
				}
				
				if(GameControllerScript.trail1 == 105){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 5);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 5);
					featureNudges = UnityEngine.Random.Range(2, 7);
					
				}
				
				if(GameControllerScript.trail1 == 106){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(1, 6);
					featureShotsRedToAdd = UnityEngine.Random.Range(1, 6);
					featureNudges = UnityEngine.Random.Range(2, 7);
					
				}
				
				if(GameControllerScript.trail1 == 107){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(2, 7);
					featureShotsRedToAdd = UnityEngine.Random.Range(2, 7);
					featureNudges = UnityEngine.Random.Range(2, 7);
					
				}
				
				if(GameControllerScript.trail1 == 108){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(3, 8);
					featureShotsRedToAdd = UnityEngine.Random.Range(3, 8);
					featureNudges = UnityEngine.Random.Range(3, 8);
					
				}
				
				if(GameControllerScript.trail1 == 109){
					
					cashShotsRedToAdd = UnityEngine.Random.Range(4, 10);
					featureShotsRedToAdd = UnityEngine.Random.Range(4, 10);
					featureNudges = UnityEngine.Random.Range(4, 9);
					
				}

				featureNudgesText.text = featureNudges.ToString();

				addingRedToShotsTimer = 0f;
				
				// AddingRedToShots starts next, with its timer cleared.
				GameControllerScript.gameState = "AddingRedToShots";


				
			}

		}

		// Every 0.4 s one more lamp turns red, with all the feature lamps due coming first and
		// then the cash lamps. Draws repeat until an unmarked lamp comes up. Feature draws cover
		// indices 0 to 9 and cash draws 0 to 13, so feature lamp 10 and cash lamp 14 are never
		// chosen. At most nine lamps are added to each panel, within the ten and fourteen places
		// available.
		if(GameControllerScript.gameState == "AddingRedToShots"){

			addingRedToShotsTimer += Time.deltaTime;
			
			if(addingRedToShotsTimer>0.4){

				addingRedToShotsTimer = 0f;
				
				if(featureShotsRedToAdd>0){
					
					featureShotsRedToAdd--;

					randomNumber=UnityEngine.Random.Range(0, 10);
					
					while(featureShotsRed[randomNumber]==1){
						
						randomNumber=UnityEngine.Random.Range(0, 10);
					}
					
					featureShotsRed[randomNumber] = 1;

					featureShotsImage[randomNumber].color = red;

					SoundEffectsHelper.Instance.AddBonusSound();

				}else if(cashShotsRedToAdd>0){
					
					cashShotsRedToAdd--;
					
					showCashShots = true;
					
					randomNumber=UnityEngine.Random.Range(0, 14);
					
					while(cashShotsRed[randomNumber]==1){
						
						randomNumber=UnityEngine.Random.Range(0, 14);
					}
					
					cashShotsRed[randomNumber] = 1;

					cashShotsImage[randomNumber].color = red;

					SoundEffectsHelper.Instance.AddBonusSound();
					
				}else{
					
					GameControllerScript.gameState = "AddingToTrails";
					
				}
				
			}

		}

		// StartFeatureBoard goes straight to AddingToTrails, which handles it in this same frame.
		if(GameControllerScript.gameState == "StartFeatureBoard"){

			GameControllerScript.gameState = "AddingToTrails";

		}

		// Carries out one pending addition per frame, in a fixed priority. Red and blue go
		// together when both are pending and the trails are equal, then red, blue, and the super
		// trails the same way. After those come bank, matrix, bonus, pounds, hearts, extra life
		// and streak, and matrix and pounds are only counted down here. When nothing is pending,
		// the state returns to the idle state of activeBoard, and activeBoard 0 clears the state
		// to an empty string.
		if(GameControllerScript.gameState == "AddingToTrails"){

			if(addingToBlue>0 && addingToRed>0 && blueTrail == redTrail){
					
					AddingToRedAndBlue();

					reelController.lcdText.text = "ADDING TO TRAILS";
					
				}else if(addingToRed>0){

					AddingToRed();
				
				reelController.lcdText.text = "ADDING CASH";
				
			}else if(addingToBlue>0){
				
				AddingToBlue();
				
				reelController.lcdText.text = "ADDING TO FEATURES";
				
			}else if(addingToRedSuper>0 && addingToBlueSuper>0 && blueTrailSuper == redTrailSuper){

				AddingToRedAndBlueSuper();

				reelController.lcdText.text = "ADDING TO SUPER TRAILS";


			}else if(addingToRedSuper>0){
				
				AddingToRedSuper();
				
				reelController.lcdText.text = "ADDING SUPER CASH";
				
			}else if(addingToBlueSuper>0){
				
				AddingToBlueSuper();
				
				reelController.lcdText.text = "ADDING TO SUPER FEATURES";
				
			}else if(addingToBank>0){
				
				AddingToBank();

				reelController.lcdText.text = "ADDING TO BANK";
				
			}else if(addingToMatrix>0){
				
				addingToMatrix--;

				reelController.lcdText.text = "ADDING TO MATRIX";
				
			}else if(addingToBonus>0){
				
				AddingToBonus();
				
				reelController.lcdText.text = "ADDING TO BONUS";
				
			}else if(addingToPounds>0){
				
				addingToPounds--;

				reelController.lcdText.text = "ADDING TO POUNDS";
				
			}else if(addingToHearts>0){
				
				AddingToHearts();
				
				reelController.lcdText.text = "ADDING HEART";
				
			}else if(addingExtraLife>0){

				// An extra life sets hearts to 3, shows all three hearts fully and turns the extra
				// life text red; a later mine in CheckBoard1 uses it up.
				extraLife = true;

				extraLifeText.color = redLight;

				hearts = 3;

				heartImages [0].SetTransparency (1f);
						
						heartImages [1].SetTransparency (1f);
						
						heartImages [2].SetTransparency (1f);

				addingExtraLife = 0;

				SoundEffectsHelper.Instance.ExtraLifeSound();

				reelController.lcdText.text = "EXTRA LIFE!";
				
			}else if(addingToStreak>0){
				
				AddingToStreak();
				
				reelController.lcdText.text = "ADDING TO STREAK";
				
			}else if(activeBoard == 1){

				GameControllerScript.gameState = "Board1Idle";

			}
			else if(activeBoard == 2){
				
				GameControllerScript.gameState = "Board2Idle";
				
			}else if(activeBoard == 3){
				
				GameControllerScript.gameState = "Board3Idle";
				
			}else if(activeBoard == 0){
				
				GameControllerScript.gameState = string.Empty;
				
			}
			
		}

		// The jackpot show. When GameControllerScript.jackpotAnimTimer is exactly 0, the four
		// chasing lights each move one square round the 16, wrapping past 15. On every frame the
		// panels flip between two colour sets, depending on whether that timer has reached 0.25.
		// Once jackpotTimer passes 12, the board is cleared and winValue10 is banked.
		if(GameControllerScript.gameState == "JackpotAnim"){

			if(GameControllerScript.jackpotAnimTimer == 0f){

				jackpotTrailLight1++;
				jackpotTrailLight2++;
				jackpotTrailLight3++;
				jackpotTrailLight4++;
				
				if(jackpotTrailLight1>15){
					
					jackpotTrailLight1 = 0;
				}

				if(jackpotTrailLight2>15){
					
					jackpotTrailLight2 = 0;
				}

				if(jackpotTrailLight3>15){
					
					jackpotTrailLight3 = 0;
				}

				if(jackpotTrailLight4>15){
					
					jackpotTrailLight4 = 0;
				}
				
				for(int i=0; i<16; i++){
					
					boardLights1[i].SetTransparency (0.5f);
				}

				boardLights1[jackpotTrailLight1].SetTransparency (1f);
				boardLights1[jackpotTrailLight2].SetTransparency (1f);
				boardLights1[jackpotTrailLight3].SetTransparency (1f);
				boardLights1[jackpotTrailLight4].SetTransparency (1f);
			}

			if(GameControllerScript.jackpotAnimTimer>=0.25){

					for(int i = 0; i<6; i++){

						
						featureSpinnerImage[i].SetTransparency (1f);
					}
					
					streakButton.image.color = purpleDark;
					takeCashButton.image.color = buttonDark;
					takeFeatureButton.image.color = buttonDark;
					hiButton.image.color = buttonDark;
					loButton.image.color = buttonDark;
				
					heartImages [0].SetTransparency (1f);
					
					heartImages [1].SetTransparency (1f);
					
					heartImages [2].SetTransparency (1f);
					
					for(int i = 0; i<11; i++){
						
						featureLights[i].SetTransparency (1f);
						
						featureLights[i].color = orange;
						
					}
					
					for(int i = 0; i<11; i++){
						
						cashLights[i].SetTransparency (1f);
						
						cashLights[i].color = blueLightCash;
						
					}
					
					for(int i = 0; i<6; i++){
						
						streakImage[i].SetTransparency (0.5f);
					}

					for(int i = 0; i<15; i++){
						
						cashShotsImage[i].SetTransparency (0.5f);
						
					}

			}else{

					for(int i = 0; i<6; i++){
						
						
						featureSpinnerImage[i].SetTransparency (0.2f);
					}
					
					streakButton.image.color = purpleLight;
					takeCashButton.image.color = buttonLight;
					takeFeatureButton.image.color = buttonLight;
					hiButton.image.color = buttonLight;
					loButton.image.color = buttonLight;
				
					heartImages [0].SetTransparency (0.5f);
						
						heartImages [1].SetTransparency (0.5f);
						
						heartImages [2].SetTransparency (0.5f);
					
					for(int i = 0; i<11; i++){
						
						featureLights[i].SetTransparency (1f);
						
						featureLights[i].color = blueLight;
						
					}
					
					for(int i = 0; i<11; i++){
						
						cashLights[i].SetTransparency (1f);
						
						cashLights[i].color = redLight;
						
					}
					
					for(int i = 0; i<6; i++){
						
						streakImage[i].SetTransparency (1f);
					}

					for(int i = 0; i<15; i++){
						
						cashShotsImage[i].SetTransparency (1f);
				}
			}

			if(GameControllerScript.jackpotTimer>12){

				ResetSpinnerLights();
				reelController.GoToIdleNoHoldNudges();
				ClearAllTrails();
				TrailToIdle();
				reelController.addToBank = reelController.winValue10;

				GameControllerScript.gameState = "AddToBank";
				
				SoundEffectsHelper.Instance.WinCashSound();
				
			}

			
		}

		// featureTrailStarted is a one-shot request: StartFeatureTrail runs once and the flag is
		// cleared at once.
		if(GameControllerScript.featureTrailStarted){

			StartFeatureTrail();

			GameControllerScript.featureTrailStarted = false;

		}
		
		// Redraws the hi-lo number on every frame; joining it to string.Empty turns the int into
		// text.
		hiloText.text = string.Empty + hiLoNumber;

		// Rolls the move on the board. SpinningHiLo runs once per frame until currentSpin reaches
		// spinLength, and then the final number is settled. In invincible mode it comes from
		// invincibleMoveNumber in order, indexed by invincibleMove. Otherwise, certain numbers are
		// drawn again from 1 to 12 depending on the square; for example, from square 7 a 6 is
		// drawn again, so the move cannot end on square 13.
		if(GameControllerScript.gameState =="Move"){
			
			if(currentSpin<spinLength){
				
				
				SpinningHiLo();
				
				currentSpin++;
				
				
			}
			
			if(currentSpin == spinLength){
				
				if(invincible){
					
					
					hiLoNumber = invincibleMoveNumber[invincibleMove];
					
				}else if(numberOfMoves==1){
					
					while(hiLoNumber == 1 || hiLoNumber == 6 || hiLoNumber == 7){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
					
				}else if(board1Pos==1){
					
					while(hiLoNumber == 5 || hiLoNumber == 11){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
					
				}else if(board1Pos==6){
					
					while(hiLoNumber == 6 || hiLoNumber == 11){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
					
				}else if(board1Pos==12){
					
					while(hiLoNumber == 5 || hiLoNumber == 10){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
					
				}else if(board1Pos==7){
					
					while(hiLoNumber == 6){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
					
				}else if(board1Pos==13){
					
					while(hiLoNumber == 10){
						
						hiLoNumber=UnityEngine.Random.Range(1, 13);
					}
				}

				// Longer moves step faster. Up to 4 squares take 0.2 s a step, 5 to 7 take 0.12 s,
				// and 8 to 12 take 0.08 s, so a 12 finishes in about a second.
				moving = hiLoNumber;
				
				if(moving <= 4){
					
					movingTimerMax = 1f;
				}
				
				if(moving >= 5 && moving <=7){
					
					movingTimerMax = 0.6f;
				}
				
				if(moving >= 8 && moving <=12){
					
					movingTimerMax = 0.4f;
				}

				SoundEffectsHelper.Instance.BoardMoveSound();
				
				reelController.lcdText.text = string.Empty;

				// invincibleMove advances only on board 1, along with the switch to Moving1.
				if(activeBoard == 1){
				
				invincibleMove ++;
				
				GameControllerScript.gameState = "Moving1";

				}
				
			}
			
		}
		
		
		// A repeat of the previous number is not allowed to stand. SpinningHiLo is called again,
		// one extra spin per frame, until the number differs, and only then does CheckHiLoWin
		// decide.
		if(GameControllerScript.gameState =="HiLoSpinning"){
			
			hold2Text.text = "HI";
			
			hold3Text.text = "LO";

			if(currentSpin<spinLength){
				
				
				SpinningHiLo();
				
				currentSpin++;
				
				
			}
			
			if(currentSpin == spinLength){
				
				
				if(previousHiLoNumber == hiLoNumber){
					
					
					SpinningHiLo();
					
				}else{
					
					CheckHiLoWin();
					
				}
				
			}
			
			
		}

		// The cash hi-lo bends the result by how far the red trail has got. A red trail of 9 or
		// more with a super feature, or 8 or more without, forces a loss; a red trail below 5
		// forces a win. A result against the forced outcome, or a tie, is spun again on the next
		// frame. Guessing HI from 7 with a loss forced, a 9 is spun again, and only a lower number
		// stands. From 1 going HI, or from 12 going LO, no loss is forced.
		if(GameControllerScript.gameState == "HiLoCashSpinning"){

			hold2Text.text = "HI";
			
			hold3Text.text = "LO";
			
			if(currentSpin<spinLength){
				
				
				SpinningHiLo();
				
				currentSpin++;
				
				
			}
			
			if(currentSpin == spinLength){
				
				hiLoRandom = UnityEngine.Random.Range (1, 101);
				
				hiloForceLoseBool = false;
				
				hiloForceWinBool = false;
				
				if(superFeature && redTrail >= 9){
					
					hiloForceLoseBool = true;
					
				}else if(!superFeature && redTrail >= 8){
					
					hiloForceLoseBool = true;
					
				}else if(redTrail < 5){
					
					hiloForceWinBool = true;
				}
				
				if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
					
					SpinningHiLo();
					
				}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
					
					SpinningHiLo();
					
				}else if(gambleHi && hiLoNumber <= previousHiLoNumber && hiloForceWinBool){
					
					SpinningHiLo();
					
				}else if(!gambleHi && hiLoNumber >= previousHiLoNumber && hiloForceWinBool){
					
					SpinningHiLo();
					
				}else if(previousHiLoNumber == hiLoNumber){
					
					
					SpinningHiLo();
					
				}else{
					
					CheckHiLoWin();
					
				}
				
			}
		}

		// The board hi-lo re-spins inside one frame with while loops, and the win is checked on
		// the next frame. If the forced-win flag for the guessed direction is set, losing numbers
		// are spun away. Otherwise, on shot, nudge and streak squares, the chance of forcing a
		// loss grows with what has been won. The ifs only ever set the flag, so the highest
		// threshold met decides.
		if(GameControllerScript.gameState == "HiLoFeatureBoard"){

			hold2Text.text = "HI";
			
			hold3Text.text = "LO";

			if(currentSpin<spinLength){
				
				
				SpinningHiLo();
				
				currentSpin++;
				
				
			}

			// hiloForceLoseBool is cleared on every frame, so each square's thresholds start from
			// false.
			hiloForceLoseBool = false;

			if(currentSpin == spinLength){
				
			hiLoRandom = UnityEngine.Random.Range (1, 101);
				
				if((hiloForceWinLoBool && !gambleHi) || (hiloForceWinHiBool && gambleHi)){
					
				if(hiloForceWinHiBool && gambleHi){

						if(hiLoNumber <= previousHiLoNumber){
							
							while(hiLoNumber <= previousHiLoNumber){
								
								SpinningHiLo();
							}
							
						}else{
							
							CheckHiLoWinFeatureBoard();
						}

				}
					
				if(hiloForceWinLoBool && !gambleHi){
					
						if(hiLoNumber >= previousHiLoNumber){
							
							while(hiLoNumber >= previousHiLoNumber){
								
								SpinningHiLo();
							}
							
						}else{
							
							CheckHiLoWinFeatureBoard();
						}
				}
					
				}else{

				// On a cash-shots square, the chance of a forced loss is 79% from 8 shots used,
				// 84% from 9, 89% from 10 and 94% from 11. hiLoRandom runs from 1 to 100, so a
				// test of below 85 passes 84 times in 100.
				if(board1Type[board1Pos] == 1){
						
						if(cashShotsUsed >= 8 && hiLoRandom < 80){
							
							hiloForceLoseBool = true;
							
						}
						
						if(cashShotsUsed >= 9 && hiLoRandom < 85){
							
							hiloForceLoseBool = true;
							
						}
						
						if(cashShotsUsed >= 10 && hiLoRandom < 90){
							
							hiloForceLoseBool = true;
							
						}
						
						if(cashShotsUsed >= 11 && hiLoRandom < 95){
							
							hiloForceLoseBool = true;
							
						}
						
						if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
						
						while(hiLoNumber >= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
						
						while(hiLoNumber <= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
						
					}
					
				// On a feature-shots square, the chance is 64% from 6 used, 74% from 7, 84% from 8
				// and 89% from 10.
				if(board1Type[board1Pos] == 2){
						
						if(featureShotsUsed >= 6 && hiLoRandom < 65){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureShotsUsed >= 7 && hiLoRandom < 75){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureShotsUsed >= 8 && hiLoRandom < 85){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureShotsUsed >= 10 && hiLoRandom < 90){
							
							hiloForceLoseBool = true;
							
						}
						
						if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
						
						while(hiLoNumber >= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
						
						while(hiLoNumber <= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
						
					}
					
				// On a super-shots square, the chance is 59% from 12 used, 74% from 18 and 94%
				// from 20.
				if(board1Type[board1Pos] == 14){
						
						if(superShotsUsed >= 12 && hiLoRandom < 60){
							
							hiloForceLoseBool = true;
							
						}
						
						if(superShotsUsed >= 18 && hiLoRandom < 75){
							
							hiloForceLoseBool = true;
							
						}
						
						if(superShotsUsed >= 20 && hiLoRandom < 95){
							
							hiloForceLoseBool = true;
							
						}
						
						if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
						
						while(hiLoNumber >= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
						
						while(hiLoNumber <= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
						
					}
					
				// A streak square forces a loss on 94 draws in 100, whatever the streak.
				if(board1Type[board1Pos] == 15){
						
						if(hiLoRandom < 95){
							
							hiloForceLoseBool = true;
							
						}
						
						
						if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
						
						while(hiLoNumber >= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
						
						while(hiLoNumber <= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
						
					}
					
				// On a nudges square, the chance follows featureNudges: 49% from 7, 59% from 10,
				// 69% from 13 and 79% from 15.
				if(board1Type[board1Pos] == 13){
						
						if(featureNudges >= 7 && hiLoRandom < 50){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureNudges >= 10 && hiLoRandom < 60){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureNudges >= 13 && hiLoRandom < 70){
							
							hiloForceLoseBool = true;
							
						}
						
						if(featureNudges >= 15 && hiLoRandom < 80){
							
							hiloForceLoseBool = true;
							
						}
				
						if(gambleHi && hiLoNumber >= previousHiLoNumber && previousHiLoNumber != 1 && hiloForceLoseBool){
						
						while(hiLoNumber >= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(!gambleHi && hiLoNumber <= previousHiLoNumber && previousHiLoNumber != 12 && hiloForceLoseBool){
						
						while(hiLoNumber <= previousHiLoNumber){
							
							SpinningHiLo();
						}
						
					}else if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
						
					}

				// Any other square type only re-spins ties.
				if(board1Type[board1Pos] != 1 && board1Type[board1Pos] != 2 && board1Type[board1Pos] != 13 && board1Type[board1Pos] != 14 && board1Type[board1Pos] != 15){
					
					if(previousHiLoNumber == hiLoNumber){
						
						
						SpinningHiLo();
						
					}else{
						
						CheckHiLoWinFeatureBoard();
						
					}
				}
				
				
			}
			}

		}

		// Flashes the landed square white and then yellow on a ten-second cycle of flashTimer.
		// Here flashTimer gets an extra Time.deltaTime on top of the shared advance and wrap at
		// flashTimerMax earlier in Update.
		if(GameControllerScript.gameState == "FissureVent"){

			
				flashTimer += Time.deltaTime;
				
				if(flashTimer > 5f){

				boardLights1[board1Pos].color = yellow;

				}else{
					
				boardLights1[board1Pos].color = white;

				}

				
				if(flashTimer > 10){
					
					flashTimer = 0f;

				}

		}

		// AshCloudChange is called once a second.
		if(GameControllerScript.gameState == "AshCloud"){

			ashCloudTimer += Time.deltaTime;

			if(ashCloudTimer>1f){

				ashCloudTimer = 0f;

				AshCloudChange();

			}
		}

		// Picks the two-player feature by frame count, not time. featureSelectFlashTimer gains 0.1
		// per frame and wraps past 1 about every ten frames, adding one to featureSelectTimer, and
		// the highlight is light for the upper half of each cycle. When featureSelectTimer passes
		// 10, the highlighted featureType from 0 to 4 starts, with the skill cash and reel skill
		// branches setting up reelController first. featureSelectTimer also serves as the seconds
		// timer of the take-cash and take-feature choices.
		if(GameControllerScript.gameState == "FeatureSelectAnim2p"){

			featureSelectFlashTimer += 0.1f;
			

			if(featureSelectFlashTimer>1){

				featureSelectFlashTimer = 0f;

				featureSelectTimer ++;
			}

			if(featureSelectFlashTimer>0.5){

				featureImage[featureType].color = greenLight;

			}else{

				featureImage[featureType].color = greenDark;

			}

			if(featureSelectTimer>10){

				featureImage[featureType].color = greenLight;

				if(featureType == 0){

					GameControllerScript.gameState = "SpinAWinStart";

				}
				
				if(featureType == 1){

					reelController.skillCashCount = 1;
					reelController.skillCashMovingUp = true;
					reelController.skillCashSpeed = 5;
					reelController.skillCashTimer = 0f;
					reelController.skillCashWinAmount = 1;

					GameControllerScript.gameState = "SkillCash";

				}
				
				if(featureType == 2){
					
					GameControllerScript.gameState = "TwoWayNudgesStart";
					
				}
				
				if(featureType == 3){

					reelController.spinSpeed = 100;
					reelController.reelSkillStarted = true;
					reelController.reelSkillStopped = false;
					reelController.reelSkillCount = 0;

					GameControllerScript.gameState = "ReelSkillv2Start";
					
				}
				
				if(featureType == 4){
					
					GameControllerScript.gameState = "StoppaFruit";
					
				}

			}
		}


		// Every second, a thunderstorm step picks four different lamps, from 4 to 12 with a super
		// feature and from 0 to 9 otherwise, drawing again until each differs from those before
		// it. It also counts featurePickerAmount down, and CollectTrail runs at 0 or below.
		if(GameControllerScript.gameState == "Thunderstorm"){

			thunderstormTimer += Time.deltaTime;


			if(thunderstormTimer > 1){

				if(superFeature){
					SoundEffectsHelper.Instance.PickSound();

					thunderstormTimer = 0f;
					
					thunderstormAmount1 = UnityEngine.Random.Range(4, 13);
					
					thunderstormAmount2 = UnityEngine.Random.Range(4, 13);
					
					while (thunderstormAmount2 == thunderstormAmount1) {
						thunderstormAmount2 = UnityEngine.Random.Range (4, 13);
					}
					
					thunderstormAmount3 = UnityEngine.Random.Range(4, 13);
					
					while (thunderstormAmount3 == thunderstormAmount1 || thunderstormAmount3 == thunderstormAmount2) {
						thunderstormAmount3 = UnityEngine.Random.Range (4, 13);
					}
					
					thunderstormAmount4 = UnityEngine.Random.Range(4, 13);
					
					while (thunderstormAmount4 == thunderstormAmount1 || thunderstormAmount4 == thunderstormAmount2 || thunderstormAmount4 == thunderstormAmount3) {
						thunderstormAmount4 = UnityEngine.Random.Range (4, 13);
					}

					featurePickerAmount --;

					if(featurePickerAmount <= 0){

						CollectTrail();
					}

				}else{
					SoundEffectsHelper.Instance.PickSound();

			
			thunderstormTimer = 0f;
			
				thunderstormAmount1 = UnityEngine.Random.Range(0, 10);
				
				thunderstormAmount2 = UnityEngine.Random.Range(0, 10);
				
				while (thunderstormAmount2 == thunderstormAmount1) {
					thunderstormAmount2 = UnityEngine.Random.Range (0, 10);
				}
				
				thunderstormAmount3 = UnityEngine.Random.Range(0, 10);
				
				while (thunderstormAmount3 == thunderstormAmount1 || thunderstormAmount3 == thunderstormAmount2) {
					thunderstormAmount3 = UnityEngine.Random.Range (0, 10);
				}
				
				thunderstormAmount4 = UnityEngine.Random.Range(0, 10);
				
				while (thunderstormAmount4 == thunderstormAmount1 || thunderstormAmount4 == thunderstormAmount2 || thunderstormAmount4 == thunderstormAmount3) {
					thunderstormAmount4 = UnityEngine.Random.Range (0, 10);
				}

					featurePickerAmount --;

					if(featurePickerAmount <= 0){
						
						CollectTrail();
					}
				}
			}

			// On every frame, all fifteen cash lamps are reset to dim yellow, and the lamps whose
			// index matches any of the four picks are lit. Lamps 13 and 14 never light, since no
			// pick reaches them.
			for(int i=0; i<15; i++){

				cashShotsImage[i].color = yellow;
				cashShotsImage[i].SetTransparency (0.3f);
			}


			if(thunderstormAmount1 == 0 || thunderstormAmount2 == 0 || thunderstormAmount3 == 0 || thunderstormAmount4 == 0){
				
				cashShotsImage[0].SetTransparency (1f);

			}
			
			if(thunderstormAmount1 == 1 || thunderstormAmount2 == 1 || thunderstormAmount3 == 1 || thunderstormAmount4 == 1){
				
				cashShotsImage[1].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 2 || thunderstormAmount2 == 2 || thunderstormAmount3 == 2 || thunderstormAmount4 == 2){
				
				cashShotsImage[2].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 3 || thunderstormAmount2 == 3 || thunderstormAmount3 == 3 || thunderstormAmount4 == 3){
				
				cashShotsImage[3].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 4 || thunderstormAmount2 == 4 || thunderstormAmount3 == 4 || thunderstormAmount4 == 4){
				
				cashShotsImage[4].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 5 || thunderstormAmount2 == 5 || thunderstormAmount3 == 5 || thunderstormAmount4 == 5){
				
				cashShotsImage[5].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 6 || thunderstormAmount2 == 6 || thunderstormAmount3 == 6 || thunderstormAmount4 == 6){
				
				cashShotsImage[6].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 7 || thunderstormAmount2 == 7 || thunderstormAmount3 == 7 || thunderstormAmount4 == 7){
				
				cashShotsImage[7].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 8 || thunderstormAmount2 == 8 || thunderstormAmount3 == 8 || thunderstormAmount4 == 8){
				
				cashShotsImage[8].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 9 || thunderstormAmount2 == 9 || thunderstormAmount3 == 9 || thunderstormAmount4 == 9){
				
				cashShotsImage[9].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 10 || thunderstormAmount2 == 10 || thunderstormAmount3 == 10 || thunderstormAmount4 == 10){
				
				cashShotsImage[10].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 11 || thunderstormAmount2 == 11 || thunderstormAmount3 == 11 || thunderstormAmount4 == 11){
				
				cashShotsImage[11].SetTransparency (1f);
				
			}
			
			if(thunderstormAmount1 == 12 || thunderstormAmount2 == 12 || thunderstormAmount3 == 12 || thunderstormAmount4 == 12){
				
				cashShotsImage[12].SetTransparency (1f);
				
			}

		}
	}
}
