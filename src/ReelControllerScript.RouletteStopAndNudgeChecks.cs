/*
 * Ends the reel roulette by picking a random count of remaining spinner spins, and works out how
 * many nudges each of three reels needs to reach a position whose column 1 holds 1.
 * CheckNudgesForFeatureStart clears the counters, scans each 26-slot reel downward and upward from
 * its current position, then calls CheckNudgeUpOrDown to choose a count and direction per reel.
 * The summed counts are compared with GameControllerScript.nudges to set autoNudgeAmount.
 */
using UnityEngine;

public partial class ReelControllerScript : MonoBehaviour {

	public void ReelRouletteStop () {

		if(GameControllerScript.gameState == "ReelRoulette") {

			reelRouletteSpinTimer = 0f;
			reelRouletteSpinnerTimerMax = 0.05f;

			// The integer Random.Range excludes its upper bound, so this yields 1 to 100: 1–24
			// gives 23 spins (24%), 25–49 gives 25 spins (25%), 50–100 gives 24 spins (51%).
			randomNumber = Random.Range (1, 101);
			if (randomNumber < 25) {
				reelRouletteSpinnerSpins = 23;
			}
			if ((randomNumber >= 25) && (randomNumber < 50)) {
				reelRouletteSpinnerSpins = 25;
			}
			if ((randomNumber >= 50) && (randomNumber < 101)) {
				reelRouletteSpinnerSpins = 24;
			}

			// The state change means a second call does nothing until the state returns to
			// ReelRoulette.
			GameControllerScript.gameState = "ReelRouletteSpinner";
		}

	}

	public void CheckNudgeUpOrDown () {
		// Ties go to nudging down because the comparison is less-or-equal.
		if(nudgingUpAndDown == true) {
			
			// Check Reel 1
			if(nudgesDownToWin_1 <= nudgesUpToWin_1){
				nudgesToWin_1 = nudgesDownToWin_1;
				autoNudgingDown1 = true;
			}
			else{
				nudgesToWin_1 = nudgesUpToWin_1;
				autoNudgingDown1 = false;
			}

			// Check Reel 2
			if(nudgesDownToWin_2 <= nudgesUpToWin_2){
				nudgesToWin_2 = nudgesDownToWin_2;
				autoNudgingDown2 = true;
			}
			else{
				nudgesToWin_2 = nudgesUpToWin_2;
				autoNudgingDown2 = false;
			}

			// Check Reel 3
			if(nudgesDownToWin_3 <= nudgesUpToWin_3){
				nudgesToWin_3 = nudgesDownToWin_3;
				autoNudgingDown3 = true;
			}
			else{
				nudgesToWin_3 = nudgesUpToWin_3;
				autoNudgingDown3 = false;
			}
		}

		// Only Nudging Down
		else {
			// Without up nudging, each reel takes its downward count and direction.
			autoNudgingDown1 = true;
			autoNudgingDown2 = true;
			autoNudgingDown3 = true;

			// Check Reel 1
			nudgesToWin_1 = nudgesDownToWin_1;
			autoNudgingDown1 = true;

			// Check Reel 2
			nudgesToWin_2 = nudgesDownToWin_2;
			autoNudgingDown2 = true;

			// Check Reel 3
			nudgesToWin_3 = nudgesDownToWin_3;
			autoNudgingDown3 = true;
		}
	}
				
	public void CheckNudgesForFeatureStart () {
		UpdateTempReelPositions ();
		nudgesToWin_1 = 0;
		nudgesToWin_2 = 0;
		nudgesToWin_3 = 0;

		nudgesDownToWin_1 = 0;
		nudgesDownToWin_2 = 0;
		nudgesDownToWin_3 = 0;

		nudgesUpToWin_1 = 0;
		nudgesUpToWin_2 = 0;
		nudgesUpToWin_3 = 0;

		tempReel1PosBestWin = tempReel1Pos;
		tempReel2PosBestWin = tempReel2Pos;
		tempReel3PosBestWin = tempReel3Pos;

		// Check Reel 1
		if (reel1Array [tempReel1PosBestWin, 1] == 1) {
			nudgesToWin_1 = 0;
		} else {
			// Check for nudges down needed to win
			while (reel1Array [tempReel1PosBestWin, 1] != 1) {
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				if (tempReel1PosBestWin > 25) {
					tempReel1PosBestWin = 0;
				}
			}

			// Restarts from the current position so the upward scan is independent of the downward
			// one.
			tempReel1PosBestWin = tempReel1Pos;
			// Check for nudges up needed to win
			while (reel1Array [tempReel1PosBestWin, 1] != 1) {
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				if (tempReel1PosBestWin < 0) {
					tempReel1PosBestWin = 25;
				}
			}
		}

		//Check Reel 2
		if (reel2Array [tempReel2PosBestWin, 1] == 1) {
			nudgesToWin_2 = 0;
		} else {
			// Check for nudges down needed to win
			while (reel2Array [tempReel2PosBestWin, 1] != 1) {
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				if (tempReel2PosBestWin > 25) {
					tempReel2PosBestWin = 0;
				}
			}

			tempReel2PosBestWin = tempReel2Pos;
			// Check for nudges up needed to win
			while (reel2Array [tempReel2PosBestWin, 1] != 1) {
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				if (tempReel2PosBestWin < 0) {
					tempReel2PosBestWin = 25;
				}
			}
		}

		//Check Reel 3
		if (reel3Array [tempReel3PosBestWin, 1] == 1) {
			nudgesToWin_3 = 0;
		} else {
			// Check for nudges down needed to win
			while (reel3Array [tempReel3PosBestWin, 1] != 1) {
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				if (tempReel3PosBestWin > 25) {
					tempReel3PosBestWin = 0;
				}
			}

			tempReel3PosBestWin = tempReel3Pos;
			// Check for nudges up needed to win
			while (reel3Array [tempReel3PosBestWin, 1] != 1) {
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				if (tempReel3PosBestWin < 0) {
					tempReel3PosBestWin = 25;
				}
			}
			}
		// Must follow the scans because it reads the up and down counts they set.
		CheckNudgeUpOrDown ();
		// Check Total Nudges and Auto Nudge amount
		nudgesTotalToTarget = nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3;

		// A full auto-nudge is allowed only if the player's nudges cover all three reels together.
		if (nudgesTotalToTarget <= GameControllerScript.nudges) {
			autoNudgeAmount = 100;
		} else{
			bestAutoNudge = 0;
			autoNudgeAmount = 0;
		}
	}
}
