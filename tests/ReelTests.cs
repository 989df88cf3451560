/*
 * Each test starts a seeded game through the Game helpers, picks challenge mode, presses Start and
 * waits, then checks state strings, LCD text, static GameControllerScript values and private reel
 * fields read by name. The seed decides which case the first spin lands in. Changing the reel or
 * random logic can move a seed to a different outcome and break the test that relies on it.
 */
using Xunit;

/// <summary>The reels' jobs, each from a seeded challenge game whose spin gives the case.</summary>
public class ReelTests
{
    /// <summary>
    /// This is looked up on every access, so it always refers to the controller of the game most
    /// recently started by Game.Start.
    /// </summary>
    static ReelControllerScript Reels => Game.Get<ReelControllerScript>();

    // A challenge game with the given seed after its first spin has stopped.
    static void FirstSpin(int seed)
    {
        Game.Start(seed: seed);
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        // Five seconds is assumed to be enough for the spin to stop, because callers assert the
        // resting state right away.
        Game.Wait(5);
    }

    /// <summary>
    /// Private fields are read by their string name, so renaming one in the controller breaks these
    /// tests at run time rather than at compile time.
    /// </summary>
    static int Rung => Game.Field<int>(Reels, "cashTrail");

    static void WaitForLadderLight(bool up)
    {
        // This polls one frame at a time for at most 200 frames until the light flag matches. If
        // it never matches, the loop just ends and the next click acts on whatever state is
        // current.
        for (int i = 0; i < 200 && Game.Field<bool>(Reels, "cashTrailWinBool") != up; i++) Game.Wait(Program.Frame);
    }

    [Fact]
    public void ALineWinOpensTheCashLadderAndCollectCountsItsRungIntoTheBank()
    {
        FirstSpin(14);
        Assert.Equal("CashTrail", Game.State);
        Assert.Equal("COLLECT OR GAMBLE", Reels.lcdText.text);
        Game.Click("CollectButton");
        Assert.Equal("AddToBank", Game.State);
        float win = Reels.addToBank;
        Assert.True(win > 0);
        Game.Wait(1.5f);
        // At 1.5 s the win text is showing but the bank is still 0. The win only reaches the bank
        // once the game gets to Idle.
        Assert.Equal(0f, GameControllerScript.bank);
        Assert.Equal("YOU WIN £" + win.ToString("F2"), Reels.lcdText.text);
        Assert.True(Game.WaitFor("Idle"));
        Assert.Equal(win, GameControllerScript.bank, 2);
        Game.Wait(Program.Frame);
        // One frame of waiting lets the bank label refresh before it is read.
        Assert.Equal("£" + win.ToString("F2"), Game.Text("BankText"));
    }

    [Fact]
    public void AWinOverNineteenLowersTheFeatureBoardDifficultyOnce()
    {
        FirstSpin(1);
        // The case is forced directly: difficulty is set to 10, the win to 25, and the state to
        // AddToBank. Because 25 is over 19, the difficulty must end at 9, which shows it was
        // lowered once and not once per frame.
        Game.Get<GameControllerScript>().featureBoardDifficulty = 10;
        Reels.addToBank = 25f;
        GameControllerScript.gameState = "AddToBank";
        Assert.True(Game.WaitFor("Idle"));
        Assert.Equal(9, Game.Get<GameControllerScript>().featureBoardDifficulty);
    }

    [Fact]
    public void GambleClimbsOnALitStepAndDropsOnAMiss()
    {
        FirstSpin(14);
        int rung = Rung;
        WaitForLadderLight(true);
        Game.Click("StartButton");
        Assert.Equal(rung + 1, Rung);
        Assert.Equal("CashTrail", Game.State);
        WaitForLadderLight(false);
        Game.Click("StartButton");
        Assert.Equal(rung, Rung);
        // After climbing one rung and then missing, the rung is back where it started. A miss from
        // rung 0 ends in CashTrailLose, and a miss from a higher rung goes to AddToBank.
        Assert.Equal(rung == 0 ? "CashTrailLose" : "AddToBank", Game.State);
    }

    [Fact]
    public void AHeldReelStaysPutWhileTheOthersSpin()
    {
        FirstSpin(20);
        Assert.Equal("IdleHold", Game.State);
        float held = Reels.reel1[0].transform.position.y, other = Reels.reel2[0].transform.position.y;
        Game.Click("Hold1Button");
        Assert.True(Reels.hold1);
        Game.Click("StartButton");
        Assert.Equal("Spinning", Game.State);
        Game.Wait(5);
        // This is an exact float comparison, so the held reel must not move at all.
        Assert.Equal(held, Reels.reel1[0].transform.position.y);
        Assert.NotEqual(other, Reels.reel2[0].transform.position.y);
        // The second spin leaves 18 plays, one fewer than after the first spin.
        Assert.Equal(18, GameControllerScript.plays);
    }

    [Fact]
    public void ANudgeMovesOneReelAndUsesANudge()
    {
        FirstSpin(7);
        Assert.Equal("Nudges", Game.State);
        int nudges = GameControllerScript.nudges;
        float y = Reels.reel2[0].transform.position.y;
        Game.Click("Hold2Button");
        Assert.Equal("Nudging2", Game.State);
        // The nudge is used up as soon as the hold button is pressed, before the reel moves.
        Assert.Equal(nudges - 1, GameControllerScript.nudges);
        Game.Wait(1);
        Assert.NotEqual(y, Reels.reel2[0].transform.position.y);
        Assert.NotEqual("Nudging2", Game.State);
    }

    [Fact]
    public void AutoNudgeNudgesTheReelsOntoTheWinItFound()
    {
        FirstSpin(10);
        Assert.Equal("Nudges", Game.State);
        Assert.Equal(5, Game.Field<int>(Reels, "autoNudgeAmount"));
        Game.Click("AutoNudgeButton");
        Assert.Equal("AutoNudgeCheck", Game.State);
        Game.Wait(3);
        Assert.Equal("CashTrail", Game.State);
        // The reel1 entry at the nudged position must equal 5, the same value autoNudgeAmount held
        // before the nudge.
        Assert.Equal(5, ReelControllerScript.reel1Array[Game.Field<int>(Reels, "tempReel1Pos"), 0]);
    }

    [Fact]
    public void SpinsWithoutAWinFillTheFeatureTrailUpToTheRoulette()
    {
        Game.Start(seed: 119);
        Game.Click("ChallengeButton");
        // This parses as (spin < 4 && State == "Idle") || spin == 0. The first spin always runs,
        // and further spins run only while each one lands in Idle, up to four in total.
        for (int spin = 0; spin < 4 && Game.State == "Idle" || spin == 0; spin++)
        {
            Game.Click("StartButton");
            Game.Wait(5);
        }
        Assert.Equal("StartFeatureSpinner", Game.State);
        Game.Wait(0.5f);
        Assert.Equal("STOP THE FEATURE ROULETTE", Reels.lcdText.text);
        Game.Click("StartButton");
        Assert.Equal("FeatureSpinner", Game.State);
        // The roulette gets up to 20 s to reach its pick pause.
        Assert.True(Game.WaitFor("FeatureSpinnerPickPause", 20));
    }

    [Fact]
    public void TheBonusChooserStopsOnStartAndPlaysItsBonus()
    {
        FirstSpin(30);
        Assert.Equal("Bonus", Game.State);
        Game.Click("StartButton");
        Assert.Equal("BonusStopPause", Game.State);
        Game.Wait(10);
        Assert.NotEqual("Bonus", Game.State);
        Assert.NotEqual("BonusStopPause", Game.State);
    }

    [Fact]
    public void TheJackpotFlashesForTwelveSecondsThenPaysTen()
    {
        FirstSpin(1);
        Reels.StartJackpot();
        Game.Wait(0.3f);
        // After 0.3 s the jackpot timer reads about 0.3, so it counts up in seconds from 0.
        Assert.InRange(GameControllerScript.jackpotTimer, 0.25f, 0.35f);
        Assert.InRange(GameControllerScript.jackpotAnimTimer, 0f, 0.5f);
        Game.Wait(11.5f);
        Assert.Equal("JackpotAnim", Game.State);
        // At 11.8 s it is still animating, and it must reach AddToBank within one more second,
        // which matches a twelve-second flash.
        Assert.True(Game.WaitFor("AddToBank", 1));
        Game.Wait(Program.Frame);
        Assert.Equal(0, GameControllerScript.jackpotTimer);
        Assert.True(Game.WaitFor("Idle"));
        // The jackpot pays exactly winValue10 into a bank that was empty.
        Assert.Equal(Reels.winValue10, GameControllerScript.bank, 2);
    }
}
