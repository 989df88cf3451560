/*
 * Start is ignored on the start screen until challenge mode is chosen. One spin then leaves 19
 * plays, shows "19" on the label, and rests in one of the post-spin states.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void StartDoesNothingUntilAModeIsChosenThenSpinsAndRests()
    {
        Game.Start();
        Assert.Equal("StartScreen", Game.State);
        Game.Click("StartButton");
        Game.Wait(1);
        Assert.Equal("StartScreen", Game.State);
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        Assert.Equal("Spinning", Game.State);
        Game.Wait(4);
        Assert.Equal(19, GameControllerScript.plays);
        Assert.Equal("19", Game.Text("PlaysText"));
        Assert.Contains(Game.State, new[] { "Idle", "IdleHold", "Nudges", "CashTrail", "Bonus" });
    }
}
