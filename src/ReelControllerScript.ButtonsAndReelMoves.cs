/*
 * Handles the start, collect and hold-1 buttons and moves the reel symbols during nudges and
 * bounces. Each button entry point calls several handlers. The handlers shown here test the shared
 * static GameControllerScript.gameState and act only in their own states, so one press affects
 * whichever feature is active. State is shared through GameControllerScript statics (gameState,
 * bank, plays, trail1) and through instance fields such as cashTrail, addToBank and the reel
 * position counters. The move and bounce methods shift all 26 symbols of a reel by one step per
 * call and are meant to be called repeatedly; a bounce needs its InitialiseBounceReel call first.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ReelControllerScript : MonoBehaviour {

	/// <summary>
	/// SpinReels runs first, so the later handlers test gameState as SpinReels left it and can act
	/// on a state it has just set.
	/// </summary>
	public void StartButtonFunctions()
	{		
		SpinReels();

		BonusStop ();
		BigShotStop ();
		PickAWinSpinAgain ();
		CashFlashStop ();
		StoppaFruitStop ();
		StopTrailStoppa ();
		StopCashTrail ();
		StopTwoWayNudges ();
		ReelRouletteStop ();
	}
	/// <summary>
	/// Of these, only CollectCashTrail's code is shown here; it acts only in the CashTrail state.
	/// </summary>
	public void CollectButtonFunctions()
	{		
		CancelHold ();
		TakePickAWin ();
		CollectCashTrail ();
	}
	/// <summary>
	/// Skill cash stop: a stop while skillCashCount is above 8 counts one more win and speeds up
	/// the next round; any other stop ends the game and pays the amount won so far.
	/// </summary>
	public void StopSkillCash()
	{
		if (GameControllerScript.gameState == "SkillCash")
		{
			// Example: count 9 with two wins so far gives three wins, count back to 1, speed
			// raised by 5 and a pause state; count 8 or less falls through to the lose branch.
			if(skillCashCount > 8)
			{
				skillCashWinAmount ++;
				SoundEffectsHelper.Instance.YesSound ();
				skillCashMovingUp = true;
				skillCashCount = 1;
				skillCashSpeed += 5f;
				skillCashTimer = 0f;
				GameControllerScript.gameState = "SkillCashWinPause";
			}
			else
			{
				SoundEffectsHelper.Instance.LoseSound ();
				// Each win amount from 1 to 8 maps to the matching winValue; for example, 3 wins
				// pays winValue3 via AddToBank. With no wins the trail returns to idle and nothing
				// is paid.
				if(skillCashWinAmount > 0)
				{
					if(skillCashWinAmount == 1)
					{
						addToBank = winValue1;
					}
					if(skillCashWinAmount == 2)
					{
						addToBank = winValue2;
					}
					if(skillCashWinAmount == 3)
					{
						addToBank = winValue3;
					}
					if(skillCashWinAmount == 4)
					{
						addToBank = winValue4;
					}
					if(skillCashWinAmount == 5)
					{
						addToBank = winValue5;
					}
					if(skillCashWinAmount == 6)
					{
						addToBank = winValue6;
					}
					if(skillCashWinAmount == 7)
					{
						addToBank = winValue7;
					}
					if(skillCashWinAmount == 8)
					{
						addToBank = winValue8;
					}
					GameControllerScript.gameState = "AddToBank";
				}
				else
				{
					trailController.TrailToIdle ();
				}
			}
		}
	}
	/// <summary>
	/// The stop button on the cash trail either accepts the lit step and moves up one, or drops
	/// back down the trail and pays there.
	/// </summary>
	public void StopCashTrail()
	{	
		if (GameControllerScript.gameState == "CashTrail") 
		{			
			// cashTrailWinBool is set outside these methods while a step is winnable; clearing it
			// and the timer lets the climb continue from the new step.
			if(cashTrailWinBool)
			{
				cashTrailTimer = 0f;
				cashTrailWinBool = false;
				cashTrail++;
				SoundEffectsHelper.Instance.WinCashTrailSound ();
			}
			else
			{
				// Drop table for a missed stop: 11 or 10 to 7, 9 to 6, 8 to 5, 7 or 6 to 4, and 5
				// or below down by one. For example, missing at step 8 pays step 5, and missing at
				// step 1 reaches step 0, the lose step.
				if(cashTrail == 11)
				{
					cashTrail = 7;
				}
				else if(cashTrail == 10)
				{
					cashTrail = 7;
				}
				else if(cashTrail == 9)
				{
					cashTrail = 6;
				}
				else if(cashTrail == 8)
				{
					cashTrail = 5;
				}
				else if(cashTrail == 7)
				{
					cashTrail = 4;
				}
				else if(cashTrail == 6)
				{
					cashTrail = 4;
				}
				else if(cashTrail <= 5)
				{
					cashTrail--;
				}
				
				CashTrailWin ();

				SoundEffectsHelper.Instance.StopGambleMusic ();
			}
			// Covers reaching the top step by a winning climb: going from 11 to 12 goes straight
			// to the jackpot payout.
			if(cashTrail == 12)
			{				
				CashTrailWin ();
				
				SoundEffectsHelper.Instance.StopGambleMusic ();
			}
		}		
	}
	/// <summary>
	/// Collect takes the current step as it stands, with no drop, then pays it through
	/// CashTrailWin.
	/// </summary>
	public void CollectCashTrail()
	{		
		if (GameControllerScript.gameState == "CashTrail") 
		{
			FruitsCashTrail();
			
			SoundEffectsHelper.Instance.StopGambleMusic ();
			
			CashTrailWin ();
		}
	}
	/// <summary>
	/// Lights only the lamp for the current step and pays it. cashTrail must be 0 to 12, because it
	/// indexes the 13 lamps. Steps 1 to 8 pay winValue1 to winValue8, step 9 a fixed 4, step 10
	/// winValue9, step 11 a fixed 7, and step 12 starts the jackpot.
	/// </summary>
	public void CashTrailWin()
	{
		for (int a = 0; a < 13; a++) 
		{
			cashTrailImage[a].color = redDark;
		}
		
		cashTrailImage [cashTrail].color = redLight;
		
		// Lamp 0 stays invisible except on a loss, when it is shown alone.
		cashTrailImage[0].SetTransparency(0f);
		if (cashTrail == 0) 
		{
			cashTrailImage[0].SetTransparency(1f);
			
			SoundEffectsHelper.Instance.LoseSound ();
			lcdText.text = "LOSE";
			// The lose timer restarts from zero, so the CashTrailLose state counts its time from
			// this moment.
			cashTrailLoseTimer = 0f;
			GameControllerScript.gameState = "CashTrailLose";
		}
		if (cashTrail == 1) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue1;
			GameControllerScript.gameState = "AddToBank";
		}
		if (cashTrail == 2) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue2;
			GameControllerScript.gameState = "AddToBank";
		}
		if (cashTrail == 3) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue3;
			GameControllerScript.gameState = "AddToBank";
		}
		if (cashTrail == 4) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue4;
			GameControllerScript.gameState = "AddToBank";
		}
		if (cashTrail == 5) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue5;
			GameControllerScript.gameState = "AddToBank";
		}
		if (cashTrail == 6) 
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue6;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 7)
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue7;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 8)
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue8;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 9)
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = 4f;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 10)
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = winValue9;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 11)
		{
			SoundEffectsHelper.Instance.WinCashSound ();
			addToBank = 7f;
			GameControllerScript.gameState = "AddToBank";
		}
		if(cashTrail == 12)
		{
			StartJackpot ();
		}
	}
	public void SetBestNudgeWinText()
	{
		lcdFlashTimer = 0f;
		featureText = 3;
	}
	//---------------------------------------------------------------------------------------
	//code for moving reels in nudging section
	//---------------------------------------------------------------------------------------

	public void MoveReel1() //reel 1 - move downwards
	{
		// Moves reel 1 down one step of spinSpeed. A symbol that passes below belowReel.y is
		// lifted 2600 units back up; that is one strip length if the 26 symbols are 100 apart.
		for (int a = 0; a < 26; a++)
		{
			//move reel 1 by spinSpeed
			nudgePos1 = reel1[a].transform.position;
			nudgePos1.y -=  spinSpeed;
			reel1[a].transform.position = nudgePos1;
			
			nudgePos1 = reel1[a].transform.position;
			if (nudgePos1.y < belowReel.y) 
			{
				nudgePos1.y +=  2600;
				reel1[a].transform.position = nudgePos1;
				// Each wrap advances reel1Position, kept in 0 to 25; for example, position 25
				// wraps to 0.
				reel1Position++;
				
				if (reel1Position > 25) 
				{
					reel1Position = 0;
				}
			}
		}
		
	}
	/// <summary>
	/// Same as MoveReel1 for reel 2, using nudgePos2 and reel2Position.
	/// </summary>
	public void MoveReel2() //reel 2 - move downwards
	{
		for (int a = 0; a < 26; a++)
		{
			//move reel 2 by spinSpeed
			nudgePos2 = reel2[a].transform.position;
			nudgePos2.y -=  spinSpeed;
			reel2[a].transform.position = nudgePos2;
			
			nudgePos2 = reel2[a].transform.position;
			if (nudgePos2.y < belowReel.y) 
			{
				nudgePos2.y +=  2600;
				reel2[a].transform.position = nudgePos2;
				reel2Position++;
				
				if (reel2Position > 25) 
				{
					reel2Position = 0;
				}
			}
		}		
	}
	/// <summary>
	/// Same as MoveReel1 for reel 3, using nudgePos3 and reel3Position.
	/// </summary>
	public void MoveReel3() //reel 3 - move downwards
	{
		for (int a = 0; a < 26; a++)
		{
			//move reel 3 by spinSpeed
			nudgePos3 = reel3[a].transform.position;
			nudgePos3.y -=  spinSpeed;
			reel3[a].transform.position = nudgePos3;
			
			nudgePos3 = reel3[a].transform.position;
			if (nudgePos3.y < belowReel.y) 
			{
				nudgePos3.y +=  2600;
				reel3[a].transform.position = nudgePos3;
				reel3Position++;
				
				if (reel3Position > 25) 
				{
					reel3Position = 0;
				}
			}	
		}
		
	}
	
	//--------------------------------------------------------------------------------------
	
	public void MoveReel1Up() //reel 1 Up
	{
		// Upward mirror of MoveReel1: a symbol passing above aboveReel.y drops 2600 units, and
		// reel1Position steps back, wrapping 0 to 25.
		for (int a = 0; a < 26; a++)
		{
			//move reel 1 by spinSpeed
			nudgePos1 = reel1[a].transform.position;
			nudgePos1.y +=  spinSpeed;
			reel1[a].transform.position = nudgePos1;
			
			nudgePos1 = reel1[a].transform.position;
			if (nudgePos1.y > aboveReel.y) 
			{
				nudgePos1.y -=  2600;
				reel1[a].transform.position = nudgePos1;
				reel1Position--;
				
				if (reel1Position < 0) 
				{
					reel1Position = 25;
				}
			}
		}
		
	}
	/// <summary>
	/// Upward mirror for reel 2, with reel2Position wrapping 0 to 25.
	/// </summary>
	public void MoveReel2Up() //reel 2 Up
	{
		for (int a = 0; a < 26; a++)
		{
			//move reel 2 by spinSpeed
			nudgePos2 = reel2[a].transform.position;
			nudgePos2.y +=  spinSpeed;
			reel2[a].transform.position = nudgePos2;
			
			nudgePos2 = reel2[a].transform.position;
			if (nudgePos2.y > aboveReel.y) 
			{
				nudgePos2.y -=  2600;
				reel2[a].transform.position = nudgePos2;
				reel2Position--;
				
				if (reel2Position < 0) 
				{
					reel2Position = 25;
				}
			}
		}		
	}
	/// <summary>
	/// Upward mirror for reel 3, with reel3Position wrapping 0 to 25.
	/// </summary>
	public void MoveReel3Up() //reel 3 Up
	{
		for (int a = 0; a < 26; a++)
		{
			//move reel 3 by spinSpeed
			nudgePos3 = reel3[a].transform.position;
			nudgePos3.y +=  spinSpeed;
			reel3[a].transform.position = nudgePos3;
			
			nudgePos3 = reel3[a].transform.position;
			if (nudgePos3.y > aboveReel.y) 
			{
				nudgePos3.y -=  2600;
				reel3[a].transform.position = nudgePos3;
				reel3Position--;
				
				if (reel3Position < 0) 
				{
					reel3Position = 25;
				}
			}	
		}
		
	}
	//---------------------------------------------------------------------------------------
	//code for Nudge Bounce effect
	//---------------------------------------------------------------------------------------
	public void InitialiseBounceReel1()
	{
		// Must run before BounceReel1 is called each frame. It starts the offset counter at 0
		// moving up with bounceAmount direction changes to spend, and bounceReel1bool marks the
		// bounce as running.
		bounceReel1Timer = 0f;
		
		bounces1 = bounceAmount;
		bounceUpDownCounter1 = 0;
		bounceReel1Up = true;
		bounceReel1bool = true;
	}
	public void InitialiseBounceReel2()
	{
		// Reel 2 counterpart of InitialiseBounceReel1.
		bounceReel2Timer = 0f;
		
		bounces2 = bounceAmount;
		bounceUpDownCounter2 = 0;
		bounceReel2Up = true;
		bounceReel2bool = true;
	}
	public void InitialiseBounceReel3()
	{
		// Reel 3 counterpart of InitialiseBounceReel1.
		bounceReel3Timer = 0f;
		
		bounces3 = bounceAmount;
		bounceUpDownCounter3 = 0;
		bounceReel3Up = true;
		bounceReel3bool = true;
	}
	public void BounceReel1() 
	{
		// Every call shifts all 26 symbols by bounceStrength in the current direction.
		// bounceUpDownCounter1 tracks the net offset from rest.
		for (int a = 0; a < 26; a++) 
		{
			nudgePos1 = reel1[a].transform.position;
			if (bounces1 > 0) 
			{
				if(bounceReel1Up)
				{
					nudgePos1.y +=  bounceStrength;
				}
				else
				{
					nudgePos1.y -=  bounceStrength;
				}
			}
			else
			{
				// Movement here is the same as in the bounces1 > 0 branch. The only difference is
				// the settle test: once no bounces remain, an offset of exactly 0 ends the bounce.
				if(bounceReel1Up)
				{
					nudgePos1.y +=  bounceStrength;
				}
				else
				{
					nudgePos1.y -=  bounceStrength;
				}
				
				// The offset is tested before this call's update, so settling happens on the call
				// that starts back at rest.
				if(bounceUpDownCounter1 == 0)
				{
					bounceReel1bool = false;
				}
			}
			
			// Once the bounce has ended, each symbol is set to its stored rest height, so rounding
			// drift from the steps cannot build up. nudgeOrigPos1 needs all 26 entries.
			if(!bounceReel1bool)
			{
				//move reel back to orig pos.
				nudgePos1.y = nudgeOrigPos1[a];
			}
			
			reel1[a].transform.position = nudgePos1;
			
			nudgePos1 = reel1[a].transform.position;
			
		}
		
		if(bounceReel1Up)
		{
			bounceUpDownCounter1 +=  bounceStrength;
		}
		else
		{
			bounceUpDownCounter1 -=  bounceStrength;
		}
		
		
		// The direction flips past bounceUpMax going up or below bounceDownMax going down, and
		// each flip spends one bounce. Example: with strength 2 and an up max of 10, the offset
		// goes 2, 4 ... 12 and then turns down.
		if (bounceReel1Up && bounceUpDownCounter1 > bounceUpMax)
		{
			bounceReel1Up = false;
			bounces1--;
		}		
		if (!bounceReel1Up && bounceUpDownCounter1 < bounceDownMax)
		{
			bounceReel1Up = true;
			bounces1--;
		}
	}
	public void BounceReel2() 
	{
		// Reel 2 counterpart of BounceReel1, using bounces2, bounceUpDownCounter2 and
		// nudgeOrigPos2.
		for (int a = 0; a < 26; a++) 
		{
			nudgePos2 = reel2[a].transform.position;
			if (bounces2 > 0) 
			{
				if(bounceReel2Up)
				{
					nudgePos2.y +=  bounceStrength;
				}
				else
				{
					nudgePos2.y -=  bounceStrength;
				}
			}
			else
			{
				if(bounceReel2Up)
				{
					nudgePos2.y +=  bounceStrength;
				}
				else
				{
					nudgePos2.y -=  bounceStrength;
				}
				
				if(bounceUpDownCounter2 == 0)
				{
					bounceReel2bool = false;
				}
			}
			
			if(!bounceReel2bool)
			{
				//move reel back to orig pos.
				nudgePos2.y = nudgeOrigPos2[a];
			}
			
			reel2[a].transform.position = nudgePos2;
			
			nudgePos2 = reel2[a].transform.position;
			
		}
		
		
		if(bounceReel2Up)
		{
			bounceUpDownCounter2 +=  bounceStrength;
		}
		else
		{
			bounceUpDownCounter2 -=  bounceStrength;
		}
		
		
		if (bounceReel2Up && bounceUpDownCounter2 > bounceUpMax)
		{
			bounceReel2Up = false;
			bounces2--;
		}		
		if (!bounceReel2Up && bounceUpDownCounter2 < bounceDownMax)
		{
			bounceReel2Up = true;
			bounces2--;
		}
	}
	public void BounceReel3() 
	{
		// Reel 3 counterpart of BounceReel1, using bounces3, bounceUpDownCounter3 and
		// nudgeOrigPos3.
		for (int a = 0; a < 26; a++) 
		{
			nudgePos3 = reel3[a].transform.position;
			if (bounces3 > 0) 
			{
				if(bounceReel3Up)
				{
					nudgePos3.y +=  bounceStrength;
				}
				else
				{
					nudgePos3.y -=  bounceStrength;
				}
			}
			else
			{
				if(bounceReel3Up)
				{
					nudgePos3.y +=  bounceStrength;
				}
				else
				{
					nudgePos3.y -=  bounceStrength;
				}
				
				if(bounceUpDownCounter3 == 0)
				{
					bounceReel3bool = false;
				}
			}
			
			if(!bounceReel3bool)
			{
				//move reel back to orig pos.
				nudgePos3.y = nudgeOrigPos3[a];
			}
			
			reel3[a].transform.position = nudgePos3;
			
			nudgePos3 = reel3[a].transform.position;
			
		}
		
		
		if(bounceReel3Up)
		{
			bounceUpDownCounter3 +=  bounceStrength;
		}
		else
		{
			bounceUpDownCounter3 -=  bounceStrength;
		}
		
		
		if (bounceReel3Up && bounceUpDownCounter3 > bounceUpMax)
		{
			bounceReel3Up = false;
			bounces3--;
		}		
		if (!bounceReel3Up && bounceUpDownCounter3 < bounceDownMax)
		{
			bounceReel3Up = true;
			bounces3--;
		}
	}
	
	/// <summary>
	/// The start button's main handler. The state checks are separate ifs that run in order, so a
	/// state set by one block can be matched by a later block in the same call.
	/// </summary>
	public void SpinReels()
	{		
		// Trail exchange: dims the three symbol images for the current step to 0.2 alpha and
		// darkens that lamp. Steps 9 to 12 all dim the diamond images. Steps 2 to 9 then set
		// trail1 to 100 plus the step, for example step 4 gives 104; step 1 and steps 10 to 12
		// leave trail1 as it was.
		if (GameControllerScript.gameState == "CashTrailHiLo" && exchangeActive)
		{
			if(cashTrail == 1)
			{
				lemon1.SetTransparency(0.2f);
				lemon2.SetTransparency(0.2f);
				lemon3.SetTransparency(0.2f);
				cashTrailImage[1].color = redDark;
			}
			if(cashTrail == 2)
			{
				orange1.SetTransparency(0.2f);
				orange2.SetTransparency(0.2f);
				orange3.SetTransparency(0.2f);
				cashTrailImage[2].color = redDark;
			}	
			if(cashTrail == 3)
			{
				plum1.SetTransparency(0.2f);
				plum2.SetTransparency(0.2f);
				plum3.SetTransparency(0.2f);
				cashTrailImage[3].color = redDark;
			}
			if(cashTrail == 4)
			{
				waterMelon1.SetTransparency(0.2f);
				waterMelon2.SetTransparency(0.2f);
				waterMelon3.SetTransparency(0.2f);
				cashTrailImage[4].color = redDark;
			}
			if(cashTrail == 5)
			{
				bell1.SetTransparency(0.2f);
				bell2.SetTransparency(0.2f);
				bell3.SetTransparency(0.2f);
				cashTrailImage[5].color = redDark;
			}
			if(cashTrail == 6)
			{
				seven1.SetTransparency(0.2f);
				seven2.SetTransparency(0.2f);
				seven3.SetTransparency(0.2f);
				cashTrailImage[6].color = redDark;
			}
			if(cashTrail == 7)
			{
				clover1.SetTransparency(0.2f);
				clover2.SetTransparency(0.2f);
				clover3.SetTransparency(0.2f);
				cashTrailImage[7].color = redDark;
			}
			if(cashTrail == 8)
			{
				bar1.SetTransparency(0.2f);
				bar2.SetTransparency(0.2f);
				bar3.SetTransparency(0.2f);
				cashTrailImage[8].color = redDark;
			}
			if(cashTrail == 9)
			{
				diamond1.SetTransparency(0.2f);
				diamond2.SetTransparency(0.2f);
				diamond3.SetTransparency(0.2f);
				cashTrailImage[9].color = redDark;
			}
			if(cashTrail == 10)
			{
				diamond1.SetTransparency(0.2f);
				diamond2.SetTransparency(0.2f);
				diamond3.SetTransparency(0.2f);
				cashTrailImage[10].color = redDark;
			}
			if(cashTrail == 11)
			{
				diamond1.SetTransparency(0.2f);
				diamond2.SetTransparency(0.2f);
				diamond3.SetTransparency(0.2f);
				cashTrailImage[11].color = redDark;
			}
			if(cashTrail == 12)
			{
				diamond1.SetTransparency(0.2f);
				diamond2.SetTransparency(0.2f);
				diamond3.SetTransparency(0.2f);
				cashTrailImage[12].color = redDark;
			}
			
			loseText.color = alphaFull;
			goingRed = false;
			
			if(cashTrail == 2)
			{
				GameControllerScript.trail1 = 102;
			}
			if(cashTrail == 3)
			{
				GameControllerScript.trail1 = 103;
			}
			if(cashTrail == 4)
			{
				GameControllerScript.trail1 = 104;
			}
			if(cashTrail == 5)
			{
				GameControllerScript.trail1 = 105;
			}
			if(cashTrail == 6)
			{
				GameControllerScript.trail1 = 106;
			}
			if(cashTrail == 7)
			{
				GameControllerScript.trail1 = 107;
			}
			if(cashTrail == 8)
			{
				GameControllerScript.trail1 = 108;
			}
			if(cashTrail == 9)
			{
				GameControllerScript.trail1 = 109;
			}
			GameControllerScript.gameState = "StartTrailAnim";
		}
		
		// Nudges: the start button now nudges downward, so it is lit and collect is darkened.
		if (GameControllerScript.gameState == "Nudges") 
		{
			nudgingDown = true;
			startButton.image.color = redLight;
			collectButton.image.color = redDark;
		}
		
		// Leaving the start or game-over screen hides the overlays, but only in a non-zero game
		// mode; HideRateMyApp runs in either case.
		if(GameControllerScript.gameState == "StartScreen" ||  GameControllerScript.gameState == "GameOver" )
		{
			if(GameControllerScript.gameModeInt != 0)
			{
				gameController.HideCredits();
				gameController.HideGameOverChallenge();
				gameController.HideAddPlays();
				gameController.HideGameOverUnlimited();
				gameController.HideInstructions();
				gameController.HideWinTable();
			}
			HideRateMyApp();
		}
		
		if(GameControllerScript.gameState == "StartScreen" ||  GameControllerScript.gameState == "GameOver" )
		{
			// Mode 1 always starts with a bank of 0 and 20 plays. Mode 2 refills only when both
			// bank and plays are zero. Mode 0 changes neither.
			if(GameControllerScript.gameModeInt == 1)
			{			
				GameControllerScript.bank = 0f;
				GameControllerScript.plays = 20;
			}
			if(GameControllerScript.gameModeInt == 2 && GameControllerScript.bank == 0 && GameControllerScript.plays == 0)
			{			
				GameControllerScript.bank = 0f;
				GameControllerScript.plays = 20;
			}
		}	
		// spin reel only works in Idle or IdleHold or StartScreen or GameOver
		if (GameControllerScript.gameState == "Idle" || GameControllerScript.gameState == "IdleHold" || GameControllerScript.gameState == "StartScreen" ||  GameControllerScript.gameState == "GameOver" ) 
		{		
			// A spin needs a non-zero game mode and showAdCounter at 100 or less. Each spin adds
			// 4, so from 0, with nothing else changing it, 26 spins are allowed and the 27th sees
			// 104.
			if(GameControllerScript.gameModeInt != 0 && gameController.showAdCounter <= 100)
			{
				trailController.ResetSpinnerLights();
				
				nudgesFromFeature = false;
				addToTrail1 = 0;
				FruitsWhite ();
				checkedForTrailHeld = false;
				
				for (int a = 0; a < 13; a++) 
				{
					cashTrailImage[a].color = redLight;
				}
				cashTrailImage[0].SetTransparency(0f);
				
				// Clears any win highlighting from the symbols and icons on all three 26-symbol
				// reels.
				for (int a = 0; a < 26; a++)
				{
					reel1Fruits [a].color = white;
					reel2Fruits [a].color = white;
					reel3Fruits [a].color = white;
				}
				for (int a = 0; a < 26; a++)
				{
					reel1Icon [a].color = white;
					reel2Icon [a].color = white;
					reel3Icon [a].color = white;
				}
				
				cameraObject.backgroundColor = white;
				
				// Full spin speed; nudges use 10 (see NudgeReel1), so the same Move methods step
				// five times slower.
				spinSpeed = 50;
				
				gameController.HideFBShareHelpCanvas();
				
				// Longer runs without a feature raise nudgeRate. After the increment, a count of 1
				// to 6 gives 10, 7 to 11 gives 20, and 12 or more gives 50.
				spinsWithoutFeature ++;
				
				if(spinsWithoutFeature > 11)
				{
					nudgeRate = 50f;
				}
				else if( spinsWithoutFeature > 6)
				{
					nudgeRate = 20f;
				}
				else
				{
					nudgeRate = 10f;
				}	
				
				justHadNudges = false;
				
				lcdText.text = string.Empty;
				// In mode 2 with no plays left but money in the bank, the player is prompted to
				// add plays; no spin happens and no play is used.
				if(GameControllerScript.gameModeInt == 2 && GameControllerScript.plays == 0 && GameControllerScript.bank > 0)
				{
					gameController.ShowAddPlays();
					
					flashAddMorePlaysBool = true;
					addMorePlaysTimer = 0f;
					
					SoundEffectsHelper.Instance.NoSound();
				}
				else
				{
					// An auto-win waiting from nudges, with no reel held, starts the auto win
					// instead of a spin.
					if(holding == 1 && autoWinAfterNudgesBool && !hold1 && !hold2 && !hold3) 
					{			
						AllButtonsDark ();
						GameControllerScript.gameState = "AutoWinStart";
						autoWinAfterNudgesBool = false;
						holding = 0;
						SoundEffectsHelper.Instance.WolfWhistleSound();
					}
					else
					{
						Check3HoldsValues();
						// After Check3HoldsValues, three equal non-zero holding values with
						// holdsInARow at 3 also give an auto win in place of a spin.
						if(holdsInARow == 3 && holdingValue1 == holdingValue2 && holdingValue2 == holdingValue3 && holdingValue1 > 0) //autowin after hold from the auto win
						{
							GameControllerScript.gameState = "AutoWinStart";
							SoundEffectsHelper.Instance.WolfWhistleSound();
						}
						else
						{
							autoWinAfterNudgesBool = false;
							holding = 0;	
							checkedForBonus = false;
							
							// A respin keeps hadNudges and the trail state. isRespin is cleared
							// after one use, so the spin after it resets them as usual.
							if(!isRespin)
							{
								hadNudges = false;
								checkedForTrailHeld = false;
							}	
							
							// With no trail held, trail1 and its lights reset. A held trail at
							// stage 3 moves on to 4.
							if(trailHeld == 0 && !isRespin)
							{
								GameControllerScript.trail1 = 0;
								
								CheckTrailLights();
							}
							if(trailHeld == 3 && !isRespin)
							{
								trailHeld = 4;
							}
							if(isRespin)
							{
								isRespin = false;
							}
							
							if(!hold1)
							{
								hold1Button.image.color = redDark;
							}
							if(!hold2)
							{
								hold2Button.image.color = redDark;
							}	
							if(!hold3)
							{
								hold3Button.image.color = redDark;
							}
							
							collectButton.image.color = redDark;
							startButton.image.color = redDark;
							
							// Random.Range with ints excludes the upper bound, so the lengths are
							// even values: 12 to 22, 32 to 42 and 52 to 62. Reel 1 is therefore
							// always shorter than reel 2, and reel 2 shorter than reel 3.
							spinLength1Random = Random.Range(6, 12)*2;
							spinLength1 = spinLength1Random;
							
							spinLength2Random = Random.Range(16, 22)*2;
							spinLength2 = spinLength2Random;
							
							spinLength3Random = Random.Range(26, 32)*2;
							spinLength3 = spinLength3Random;
							
							currentSpin1 = 0;
							currentSpin2 = 0;
							currentSpin3 = 0;
							
							// A play is taken only on this path; the prompt and auto-win paths
							// above cost nothing.
							GameControllerScript.plays -= 1;
							
							GameControllerScript.gameState = "Spinning";
							
							autoWinAfterNudgesValue = 0;		
							
							GameControllerScript.totalSpins ++;
						
							gameController.showAdCounter += 4;
						}
					}
					// Clears holding after every outcome in this branch, including the add-plays
					// prompt.
					holding = 0;
				}
			}	
		}
		
		// Start during Super Hold ends it: back to idle without holds or nudges, pay any feature
		// win, then reset the Super Hold fields.
		if(GameControllerScript.gameState == "SuperHold")
		{
			GoToIdleNoHoldNudges ();
	
			CheckWinFromFeature ();
			
			SuperHoldResetVariables ();		
		}
		
		// Only flags the stop; the reel skill states read reelSkillStopped.
		if(GameControllerScript.gameState == "ReelSkillv2" || GameControllerScript.gameState == "ReelSkillv2Start" )
		{
			reelSkillStopped = true;
		}
		
		if (GameControllerScript.gameState == "SkillShot") 
		{
			GameControllerScript.gameState = "TakeAWin";
			lcdText.text = "PICK A WIN";
			
		}
		
		// repeatYes is decided before this state is reached. Yes replays the win series at the
		// cost of a play; no clears the repeat flag and returns to idle.
		if(GameControllerScript.gameState == "WinSeriesRepeat")
		{
			SoundEffectsHelper.Instance.StopFeatureMusic();
			
			if(repeatYes)
			{				
				GameControllerScript.gameState = "WinSeriesStart";
				GameControllerScript.plays --;
			}	
			else if(!repeatYes)
			{
				GameControllerScript.winSeriesRepeat = false;
				SoundEffectsHelper.Instance.LoseSound();
				GoToIdleNoHoldNudges ();
			}
		}
		
		// As above for Shockwave, which is given a featurePickerAmount of 12 on a repeat.
		if(GameControllerScript.gameState == "ShockwaveRepeat")
		{
			SoundEffectsHelper.Instance.StopFeatureMusic();
			
			if(repeatYes)
			{
				trailController.featurePickerAmount = 12;
				GameControllerScript.gameState = "Shockwave";
				GameControllerScript.plays --;
			}	
			else if(!repeatYes)
			{
				GameControllerScript.shockwaveRepeat = false;
				SoundEffectsHelper.Instance.LoseSound();
				trailController.TrailToIdle ();
			}
		}
		
		// As above for Thunderstorm, which is also given a featurePickerAmount of 12 on a repeat.
		if(GameControllerScript.gameState == "ThunderstormRepeat")
		{
			SoundEffectsHelper.Instance.StopFeatureMusic();
			
			if(repeatYes)
			{
				trailController.featurePickerAmount = 12;
				GameControllerScript.gameState = "Thunderstorm";
				GameControllerScript.plays --;
			}	
			else if(!repeatYes)
			{
				GameControllerScript.thunderstormRepeat = false;
				SoundEffectsHelper.Instance.LoseSound();
				trailController.TrailToIdle ();
			}
		}
		
		if(GameControllerScript.gameState == "JackpotRepeat")
		{
			SoundEffectsHelper.Instance.StopFeatureMusic();
			SoundEffectsHelper.Instance.StopGambleMusic();
			
			// Random.Range(1, 101) gives 1 to 100, so a value above 80 is a 20 percent chance.
			repeatChance = Random.Range(1, 101);
			
			if(repeatChance > 80)
			{
				repeatYes = true;
			}
			else
			{
				repeatYes = false;
			}
			
			// A jackpot repeats at most once: any earlier repeat win forces a no.
			if(repeatWins > 0)
			{
				repeatYes = false;
			}
			
			if(repeatYes)
			{
				// Picks from indexes 0 to 9, so repeatYesText and repeatNoText each need at least
				// 10 entries.
				repeatTextRandom = Random.Range(0, 10);
				lcdText.text = repeatYesText[repeatTextRandom];
				repeatWins ++;
				
				StartJackpot();
			}	
			else if(!repeatYes)
			{
				repeatTextRandom = Random.Range(0, 10);
				lcdText.text = repeatNoText[repeatTextRandom];
				repeatWins = repeatWins;
				GameControllerScript.jackpotRepeat = false;
				SoundEffectsHelper.Instance.LoseSound();
				GameControllerScript.gameState = "Idle";
			}
		}
		
		if(GameControllerScript.gameState == "CashRepeat")
		{
			SoundEffectsHelper.Instance.StopFeatureMusic();
			
			// The bands are tested in rising order and each one overwrites repeatYes, so the
			// highest matching band decides. For example, a cashRepeatValue of 25 matches the
			// above-0, above-5 and above-20 bands, and the last needs 81 to 100, a 20 percent
			// chance. A value of 0 or less matches no band, and repeatYes keeps its earlier value.
			repeatChance = Random.Range(1, 101);
			if(GameControllerScript.cashRepeatValue > 0)
			{
				if(repeatChance > 50)
				{
					repeatYes = true;
				}
				else
				{
					repeatYes = false;
				}
			}
			if(GameControllerScript.cashRepeatValue > 5)
			{
				if(repeatChance > 70)
				{
					repeatYes = true;
				}
				else
				{
					repeatYes = false;
				}
			}		
			if(GameControllerScript.cashRepeatValue > 20)
			{
				if(repeatChance > 80)
				{
					repeatYes = true;
				}
				else
				{
					repeatYes = false;
				}
			}
			if(GameControllerScript.cashRepeatValue >= 30)
			{
				if(repeatChance > 90)
				{
					repeatYes = true;
				}
				else
				{
					repeatYes = false;
				}
			}
			
			
			
			// After three repeat wins, no further repeat is allowed.
			if(repeatWins > 2)
			{
				repeatYes = false;
			}
			
			if(repeatYes)
			{
				repeatTextRandom = Random.Range(0, 10);
				lcdText.text = repeatYesText[repeatTextRandom];
				repeatWins ++;
				
				SoundEffectsHelper.Instance.WinCashTrailSound();
				
				// pauseTimer restarts so CashRepeatWinPause times its pause from this moment.
				pauseTimer = 0f;
				GameControllerScript.gameState = "CashRepeatWinPause";
			}	
			else if(!repeatYes)
			{
				repeatTextRandom = Random.Range(0, 10);
				lcdText.text = repeatNoText[repeatTextRandom];
				repeatWins = repeatWins;
				
				SoundEffectsHelper.Instance.StopGambleMusic();
				
				GameControllerScript.cashRepeat = false;
				SoundEffectsHelper.Instance.LoseSound();				
				GameControllerScript.trail1 = 0;
				goingRed = false;
				CheckTrailLights();
				
				GoToIdleNoHoldNudges ();
			}
		}
		
		// This block comes after the Nudges check above, so nudgingDown is not set by the same
		// press that starts the nudges.
		if (GameControllerScript.gameState == "SkillNudges") 
		{
			//start nudges
			GameControllerScript.gameState = "Nudges";
			SoundEffectsHelper.Instance.PlayNudgesMusic();
		}
		
		if (GameControllerScript.gameState == "RandomNudges") 
		{
			// Random.Range(1, 100) gives 1 to 99. That is 39 values for 1 nudge, 30 for 2, and 10
			// each for 3, 4 and 5; the last test is always true for this range.
			randomNudges = Random.Range(1, 100);
			
			if(randomNudges < 40)
			{
				GameControllerScript.nudges = 1;
			}
			else if(randomNudges < 70)
			{
				GameControllerScript.nudges = 2;
			}		
			else if(randomNudges < 80)
			{
				GameControllerScript.nudges = 3;
			}	
			else if(randomNudges < 90)
			{
				GameControllerScript.nudges = 4;
			}	
			else if(randomNudges < 100)
			{
				GameControllerScript.nudges = 5;
			}	
			//start nudges
			GameControllerScript.gameState = "Nudges";
			SoundEffectsHelper.Instance.PlayNudgesMusic();
		}
		
		// Skill cash is handled last, after all other state changes in this call.
		if(GameControllerScript.gameState == "SkillCash")
		{
			StopSkillCash();
		}
	}

	/// <summary>
	/// The hold-1 button changes meaning with the state: nudge reel 1, hold it, mark a bonus or
	/// Super Hold hold, take hidden cash, or choose trail 1.
	/// </summary>
	public void NudgeReel1()
	{
		if (GameControllerScript.gameState == "Nudges") 
		{
			// The slow speed and a zeroed currentSpin1 make Nudging1 step the reel by one nudge;
			// each press uses one nudge.
			spinSpeed = 10;
			currentSpin1 = 0;
			GameControllerScript.gameState = "Nudging1";
			GameControllerScript.nudges -= 1;
		}
		
		// Holding only happens once per reel; a second press while already held does nothing here.
		if (GameControllerScript.gameState == "IdleHold" && !hold1) 
		{
			hold1 = true;
			SoundEffectsHelper.Instance.HoldSound();
			FlashTrailForNumbersHeld();
		}
		
		if (GameControllerScript.gameState == "Bonus" || GameControllerScript.gameState == "BonusStopPause") 
		{
			hold1 = true;
		}
		
		if (GameControllerScript.gameState == "HiddenCash") 
		{
			addToBank = hiddenCash1;
			SoundEffectsHelper.Instance.WinCashSound ();
			GameControllerScript.gameState = "AddToBank";
		}
		
		if(GameControllerScript.gameState == "SuperHold")
		{
			superHoldHold1 = true;
		}
		
		if(GameControllerScript.gameState == "SkillShotChoose")
		{
			// Choosing trail 1 clears trails 2 and 3 and starts the feature trail at position 1
			// with 1 step.
			GameControllerScript.trail2 = 0;
			GameControllerScript.trail3 = 0;
			
			GameControllerScript.gameState = "Trail1";
			GameControllerScript.featureTrailStarted = true;
			GameControllerScript.trailPosition = 1;
			GameControllerScript.steps = 1;
		}
	}
}
