using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour
{

	// CHECK THE BEST WIN
	public void CheckBestWin()
	{
		// Positions must be read fresh before any search, because every symbol check below starts
		// from tempReel1Pos..tempReel3Pos.
		UpdateTempReelPositions();
		nudgesToWin_1 = 0;
		nudgesToWin_2 = 0;
		nudgesToWin_3 = 0;
		
		nudgesDownToWin_1 = 0;
		nudgesDownToWin_2 = 0;
		nudgesDownToWin_3 = 0;
		
		nudgesUpToWin_1 = 0;
		nudgesUpToWin_2 = 0;
		nudgesUpToWin_3 = 0;
		
		// Each symbol check works on these copies so the real reel positions are never moved by
		// the search.
		tempReel1PosBestWin = tempReel1Pos;
		tempReel2PosBestWin = tempReel2Pos;
		tempReel3PosBestWin = tempReel3Pos;
		
		// CHECK REEL 1 LINE 1 - STORM	
		if(reel1Array[tempReel1PosBestWin, 0] == 1)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			// Searching down needs the symbol to exist somewhere in column 0 of this reel, or this
			// loop never ends.
			while(reel1Array[tempReel1PosBestWin, 0] != 1)
			{
				nudgesDownToWin_1 ++;
				// Positions wrap over 26 stops, 0 to 25. For example, from 24 with the symbol at
				// 1, down takes 24, 25, 0, 1, which is 3 nudges.
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			// The up search must restart from the real position, not from where the down search
			// stopped.
			tempReel1PosBestWin = tempReel1Pos;
			
			// Going up from 24 to a symbol at 1 takes 23 nudges, against 3 going down. Both counts
			// are kept so the shorter way can be picked.
			while(reel1Array[tempReel1PosBestWin, 0] != 1)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 LINE 1 - STORM	
		if(reel2Array[tempReel2PosBestWin, 0] == 1)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 1)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 1)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 LINE 1 - STORM	
		if(reel3Array[tempReel3PosBestWin, 0] == 1)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 1)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 1)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// nudgesToWin_1..3 are still 0 when this runs, so the total below counts only what this
		// call stores from the up and down counts.
		CheckNudgeUpOrDown();
		
		
		// This is the total number of nudges needed across all three reels to line up this symbol.
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);

		// When the nudges left cover the total, this symbol's win is possible. Equality counts, so
		// needing exactly the nudges held still qualifies.
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue1;
			autoNudgeAmount = 1;
		} else {
			// Only this first check clears the result. Every later symbol check only overwrites
			// it, so a failed later check leaves the earlier find in place.
			bestAutoNudge = 0;
			autoNudgeAmount = 0;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		nudgesToWin_1 = 0;
		// Every count and copy must go back to its start before the next symbol. Otherwise the
		// counts would add on top of the last symbol's counts and searches would start from the
		// wrong stop.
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
		
		// CHECK REEL 1 PORT
		
		if(reel1Array[tempReel1PosBestWin, 0] == 2)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 2)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 2)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 PORT
		if(reel2Array[tempReel2PosBestWin, 0] == 2)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 2)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 2)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 PORT
		if(reel3Array[tempReel3PosBestWin, 0] == 2)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 2)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 2)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// Same step as for the first symbol: the stored up and down counts decide the cost for
		// this symbol.
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);

		// Checks run in id order and overwrite, so the last reachable id wins. The pick goes by
		// id, not by comparing the win values.
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue2;
			autoNudgeAmount = 2;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 STARBOARD
		
		if(reel1Array[tempReel1PosBestWin, 0] == 3)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 3)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 3)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 STARBOARD
		if(reel2Array[tempReel2PosBestWin, 0] == 3)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 3)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 3)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 STARBOARD
		if(reel3Array[tempReel3PosBestWin, 0] == 3)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 3)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 3)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);

		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue3;
			autoNudgeAmount = 3;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 OCTOPUS
		
		if(reel1Array[tempReel1PosBestWin, 0] == 4)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 4)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 4)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 OCTOPUS
		if(reel2Array[tempReel2PosBestWin, 0] == 4)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 4)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 4)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 OCTOPUS
		if(reel3Array[tempReel3PosBestWin, 0] == 4)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 4)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 4)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue4;
			autoNudgeAmount = 4;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 BLUE SPADE
		
		if(reel1Array[tempReel1PosBestWin, 0] == 5)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 5)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 5)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 BLUE SPADE
		if(reel2Array[tempReel2PosBestWin, 0] == 5)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 5)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 5)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 BLUE SPADE
		if(reel3Array[tempReel3PosBestWin, 0] == 5)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 5)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 5)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue5;
			autoNudgeAmount = 5;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 JEWELS
		
		if(reel1Array[tempReel1PosBestWin, 0] == 6)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 6)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 6)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 JEWELS
		if(reel2Array[tempReel2PosBestWin, 0] == 6)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 6)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 6)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 JEWELS
		if(reel3Array[tempReel3PosBestWin, 0] == 6)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 6)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 6)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue6;
			autoNudgeAmount = 6;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 PARROT
		
		if(reel1Array[tempReel1PosBestWin, 0] == 7)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 7)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 7)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 PARROT
		if(reel2Array[tempReel2PosBestWin, 0] == 7)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 7)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 7)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 PARROT
		if(reel3Array[tempReel3PosBestWin, 0] == 7)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 7)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 7)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue7;
			autoNudgeAmount = 7;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 ANCHOR
		
		if(reel1Array[tempReel1PosBestWin, 0] == 8)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 8)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 8)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 ANCHOR
		if(reel2Array[tempReel2PosBestWin, 0] == 8)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 8)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 8)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 ANCHOR
		if(reel3Array[tempReel3PosBestWin, 0] == 8)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 8)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 8)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			bestAutoNudge = winValue8;
			autoNudgeAmount = 8;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 JUMBO JACK
		
		if(reel1Array[tempReel1PosBestWin, 0] == 9)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 9)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 9)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 JUMBO JACK
		if(reel2Array[tempReel2PosBestWin, 0] == 9)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 9)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 9)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 JUMBO JACK
		if(reel3Array[tempReel3PosBestWin, 0] == 9)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 9)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 9)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			// Id 9 pays whatever the trail's cash bank holds at this moment, not a fixed win
			// value.
			bestAutoNudge = trailController.cashBank;
			autoNudgeAmount = 9;
		}
		
		// RESET ALL THE VARIABLES AGAIN
		
		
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
		
		// CHECK REEL 1 SHIP
		
		if(reel1Array[tempReel1PosBestWin, 0] == 10)
		{
			nudgesToWin_1 = 0;
			
		} else {
			
			while(reel1Array[tempReel1PosBestWin, 0] != 10)
			{
				nudgesDownToWin_1 ++;
				tempReel1PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel1PosBestWin > 25)
				{
					tempReel1PosBestWin = 0;
				}
			} // while
			
			tempReel1PosBestWin = tempReel1Pos;
			
			while(reel1Array[tempReel1PosBestWin, 0] != 10)
			{
				
				nudgesUpToWin_1 ++;
				tempReel1PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel1PosBestWin < 0)
				{
					tempReel1PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 2 SHIP
		if(reel2Array[tempReel2PosBestWin, 0] == 10)
		{
			nudgesToWin_2 = 0;
			
		} else {
			
			while(reel2Array[tempReel2PosBestWin, 0] != 10)
			{
				nudgesDownToWin_2 ++;
				tempReel2PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel2PosBestWin > 25)
				{
					tempReel2PosBestWin = 0;
				}
			} // while
			
			tempReel2PosBestWin = tempReel2Pos;
			
			while(reel2Array[tempReel2PosBestWin, 0] != 10)
			{
				
				nudgesUpToWin_2 ++;
				tempReel2PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel2PosBestWin < 0)
				{
					tempReel2PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		// CHECK REEL 3 SHIP
		if(reel3Array[tempReel3PosBestWin, 0] == 10)
		{
			nudgesToWin_3 = 0;
			
		} else {
			
			while(reel3Array[tempReel3PosBestWin, 0] != 10)
			{
				nudgesDownToWin_3 ++;
				tempReel3PosBestWin ++;
				
				// If this is out of range, then bumpt to the top
				if(tempReel3PosBestWin > 25)
				{
					tempReel3PosBestWin = 0;
				}
			} // while
			
			tempReel3PosBestWin = tempReel3Pos;
			
			while(reel3Array[tempReel3PosBestWin, 0] != 10)
			{
				
				nudgesUpToWin_3 ++;
				tempReel3PosBestWin --;
				
				// If this is out of range, then bumpt to the bottom
				if(tempReel3PosBestWin < 0)
				{
					tempReel3PosBestWin = 25;
				}
				
			} // while
			
		} // if
		
		CheckNudgeUpOrDown();
		
		
		nudgesTotalToTarget = (nudgesToWin_1 + nudgesToWin_2 + nudgesToWin_3);
		
		if(nudgesTotalToTarget <= GameControllerScript.nudges) {
			// This is the last check, so if id 10 is reachable it always ends as the result.
			bestAutoNudge = winValue10;
			autoNudgeAmount = 10;
		}
	} // CHECK BEST WIN
	
	
	// CHECK WIN FOR NUDGES
	public void CheckWinForNudges()
	{
		// autoNudgeAmount must be fresh before it is tested below, so the best win is worked out
		// first.
		CheckBestWin();

		// Only ids 9 and 10 pass this test.
		if(autoNudgeAmount > 8)
		{
			
			// The int overload gives 1 to 100 with the top bound left out. Values 1 to 94 pass the
			// test below, which is 94 chances in 100.
			randomNudges = Random.Range(1, 101);

			if(randomNudges < 95)
			{
				// nudgesToAdd is only ever set to 1 here. It is never cleared here, so an earlier
				// value stays when the roll fails.
				nudgesToAdd = 1;
			}
			
		}
		
	} // CHECK WIN FOR NUDGES
	
	// IF YOU HAVE ALREADY RATED THE APP
	public void HideRateMyApp()
	{
		// Only the canvas is disabled. Its objects stay in the scene and it can be enabled again.
		rateMyAppCanvas.enabled = false;
	}
	
	
	/// <summary>
	/// featureTrail must hold at least 11 images for these loops.
	/// </summary>
	public void CheckTrailLights() {
		
		// Both branches light the trail the same way. Only the reel outline colour changes between
		// them.
		if(goingRed)
		{
			for (int i = 0; i < 11; i++)
			{
				// LIGHT UP THE TRAIL LIGHTS
				if (GameControllerScript.trail1 > i) {
					// The first trail1 lamps are lit. For example, trail1 = 3 lights lamps 0, 1
					// and 2, and lamps 3 to 10 go dark.
					featureTrail[i].color = redLight;
				
				} else {
					featureTrail[i].color = redDark;
				}
			}
			
			// COLOUR THE OUTLINES
			reelOutline.color = redLight;
			hiloOutline.color = redLight;
			
		} else {
			
			for (int i = 0; i < 11; i++)
			{
				// LIGHT UP THE TRAIL LIGHTS
				if (GameControllerScript.trail1 > i) {
					featureTrail[i].color = redLight;
				
				} else {
					featureTrail[i].color = redDark;
				}
			}
			// COLOUR THE OUTLINES
			reelOutline.color = yellow;
			// The hi-lo outline stays red in both modes.
			hiloOutline.color = redLight;
		}
		
		// With an empty trail the held text is shown at full alpha. Nothing here lowers it again
		// when trail1 rises.
		if(GameControllerScript.trail1 == 0)
		{
			trailHeldText.color = alphaFull;
		}
		
	}
	
	public void ClearTrailLights() {
		
		// CLEAR THE TRAIL LIGHTS
		for (int i = 0; i < 11; i++)
		{
			// Only the lamp colours are reset. GameControllerScript.trail1 is left as it was, so
			// CheckTrailLights will light the lamps again.
			featureTrail[i].color = redDark;
		}
		
		
	}
	
	// WHEN THE REELS MOVE, UPDATE THE TEMP POSISTIONS
	public void UpdateTempReelPositions () {
		
		// The cast drops any fraction, so a reel part-way between stops counts as the lower stop.
		// For example, 4.7 becomes 4.
		tempReel1Pos = (int)reel1Position;
		tempReel2Pos = (int)reel2Position;
		tempReel3Pos = (int)reel3Position;
	
	}


	public void clearNudges()
	{
		// The shared nudge count is cleared first, so any best-win check made after this sees no
		// nudges left.
		GameControllerScript.nudges = 0;
		
		nudgesTitleImage.color = redDark;
		
		// nudgesImage must hold at least 5 images. Every lamp goes dark whatever the count was
		// before.
		for (int i = 0; i < 5; i++)
		{
			nudgesImage[i].color = redDark;
			
		}
		
	} // RESET NUDGES


}
