/*
 * Plays whole games through Game: each test starts a fresh scene, sometimes over a save folder
 * written by SavedWith or left by an earlier start, clicks buttons by name, lets time pass, and
 * checks GameControllerScript's statics, canvases, texts, PlayerPrefs and the printed lines for
 * sounds, adverts and Facebook. PlayOut moves any game on to GameOver by pressing whatever each
 * state waits for. Because Game.Start resets every static and rebuilds the scene, a value survives
 * between starts only through the save folder.
 */
using UnityEngine;
using Xunit;

/// <summary>Modes, plays, game over, saving, achievements, sound, adverts and Facebook.</summary>
public class GameTests
{
    /// <summary>
    /// Fetched anew each time, because Game.Start rebuilds the scene.
    /// </summary>
    static GameControllerScript Controller => Game.Get<GameControllerScript>();

    // Plays on as a player would (start, nudge, collect) until the plays run out.
    static void PlayOut()
    {
        // Up to 3000 half-second waits, 1500 seconds of game time. The checks are separate ifs, so
        // a click that changes the state can be followed by another state's click in the same
        // pass. MoneyPicker tries tile i % 16, a different tile each pass, so tiles already picked
        // are soon passed over.
        for (int i = 0; i < 3000 && Game.State != "GameOver"; i++)
        {
            if (Game.State == "Idle" || Game.State == "IdleHold" || Game.State == "StartScreen" || Game.State == "Bonus" || Game.State == "BigShot") Game.Click("StartButton");
            if (Game.State == "Nudges") Game.Click("Hold1Button");
            if (Game.State == "CashTrail") Game.Click("CollectButton");
            if (Game.State == "StartFeatureSpinner") Game.Click("StartButton");
            if (Game.State == "MoneyPicker") Game.Click("MoneyPickerButtons[" + i % 16 + "]");
            if (Game.State == "FruitSplatStartScreen" || Game.State == "ReelRoulette") Game.Click(Game.State == "ReelRoulette" ? "StartButton" : "FruitSplatStartButton");
            Game.Wait(0.5f);
        }
        Assert.Equal("GameOver", Game.State);
    }

    // A save written by the game with the given bank and plays.
    static string SavedWith(float bank, int plays)
    {
        // Seed 99 and a fresh folder; the bank and plays set after the start reach the folder only
        // through SaveGame, and the test's next Game.Start(dir) reads them back.
        var dir = Game.Start(seed: 99);
        GameControllerScript.bank = bank;
        GameControllerScript.plays = plays;
        Controller.SaveGame();
        return dir;
    }

    [Fact]
    public void ChallengeModeStartsEachGameWithAnEmptyBankAndTwentyPlays()
    {
        // The save's £5 and 3 plays load, but Challenge followed by Start empties the bank and
        // gives 20 plays, one of which goes on the first spin: 19.
        Game.Start(SavedWith(5f, 3));
        Assert.Equal(5f, GameControllerScript.bank);
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        Assert.Equal(0f, GameControllerScript.bank);
        Assert.Equal(19, GameControllerScript.plays);
    }

    [Fact]
    public void UnlimitedModeKeepsTheBankAndBuysFivePlaysAtTwentyPenceEachDownToAnEmptyBank()
    {
        // From £1.50 and no plays, Start stays on StartScreen and shows AddPlaysCanvas within a
        // second.
        Game.Start(SavedWith(1.5f, 0));
        Game.Click("UnlimitedButton");
        Game.Click("StartButton");
        Assert.Equal("StartScreen", Game.State);
        Game.Wait(1);
        Assert.True(Game.Shown("AddPlaysCanvas"));
        // The first fill buys 5 plays at 20p: £1.50 − £1.00 = £0.50, checked to 3 decimals because
        // float subtraction is inexact.
        Game.Click("AddPlaysButton");
        Assert.Equal("AddingPlays", Game.State);
        Assert.False(Game.Shown("AddPlaysCanvas"));
        Assert.True(Game.WaitFor("Idle", 2));
        Assert.Equal(5, GameControllerScript.plays);
        Assert.Equal(0.5f, GameControllerScript.bank, 3);
        // The second fill buys 3 more from £0.50, 8 plays in all, and empties the bank, so the
        // fill takes what is left rather than stopping at 10p.
        Game.Click("AddPlaysButton");
        Assert.True(Game.WaitFor("Idle", 2));
        Assert.Equal(8, GameControllerScript.plays);
        Assert.Equal(0f, GameControllerScript.bank);

        // 5p buys no play, and the fill ends.
        Game.Start(SavedWith(0.05f, 0));
        Game.Click("UnlimitedButton");
        Game.Click("StartButton");
        Game.Wait(1);
        Game.Click("AddPlaysButton");
        // With 5p the fill adds nothing and the game ends within 2 seconds, the bank unchanged; it
        // can be compared exactly because it was only saved and loaded.
        Assert.True(Game.WaitFor("GameOver", 2));
        Assert.Equal(0, GameControllerScript.plays);
        Assert.Equal(0.05f, GameControllerScript.bank);
    }

    [Fact]
    public void UnlimitedModeGivesTwentyNewPlaysOnlyWhenBankAndPlaysAreEmpty()
    {
        // Twenty new plays come only when both bank and plays are empty: from 0 and 0 the first
        // spin leaves 19, while 3 saved plays are kept and the spin leaves 2.
        Game.Start(SavedWith(0f, 0));
        Game.Click("UnlimitedButton");
        Game.Click("StartButton");
        Assert.Equal(19, GameControllerScript.plays);
        Game.Start(SavedWith(0f, 3));
        Game.Click("UnlimitedButton");
        Game.Click("StartButton");
        Assert.Equal(2, GameControllerScript.plays);
    }

    [Fact]
    public void ChallengeGameOverShowsTheScoreAndANewHighScoreSurvivesARestart()
    {
        // With seed 14 the played-out game scores above zero, which becomes the first high score
        // in the new folder.
        var dir = Game.Start(seed: 14);
        Game.Click("ChallengeButton");
        PlayOut();
        float score = GameControllerScript.highScore;
        Assert.True(score > 0);
        Assert.True(Game.Shown("GameOverChallengeCanvas"));
        Assert.Equal("New High Score! £" + score, Game.Text("GameOverHighScoreText"));
        Assert.Equal(1, PlayerPrefs.GetInt("GamesPlayed"));

        // Restarting over the same folder with another seed loads the high score; the second game
        // does not beat it, so the other message shows, and the games-played count in PlayerPrefs
        // reaches 2.
        Game.Start(dir, seed: 3);
        Assert.Equal(score, GameControllerScript.highScore);
        Game.Click("ChallengeButton");
        PlayOut();
        Assert.Equal("Current High Score: £" + score, Game.Text("GameOverHighScoreText"));
        Assert.Equal(2, PlayerPrefs.GetInt("GamesPlayed"));
    }

    [Fact]
    public void UnlimitedGameOverWithAnEmptyBankShowsItsPanelAndStartsAfresh()
    {
        // One saved play and an empty bank: the game ends after it with the unlimited game-over
        // panel and no add-plays offer, and Start then begins afresh with 20 plays, 19 after its
        // spin.
        Game.Start(SavedWith(0f, 1), seed: 5);
        Game.Click("UnlimitedButton");
        PlayOut();
        Assert.Equal(0f, GameControllerScript.bank);
        Assert.True(Game.Shown("GameOverUnlimitedCanvas"));
        Assert.False(Game.Shown("AddPlaysCanvas"));
        Game.Click("StartButton");
        Assert.False(Game.Shown("GameOverUnlimitedCanvas"));
        Assert.Equal(19, GameControllerScript.plays);
    }

    [Fact]
    public void TheSaveIsWrittenBySaveGameAndReadBackAtTheNextStart()
    {
        var dir = Game.Start();
        GameControllerScript.bank = 12.5f;
        GameControllerScript.plays = 7;
        GameControllerScript.totalSpins = 1234;
        GameControllerScript.totalJackpots = 3;
        Controller.featureBoardDifficulty = 4;
        Controller.showAdCounter = 40;
        // Mute is pressed before saving, so the next start restores a volume of 0.
        Game.Click("MuteButton");
        Controller.SaveGame();

        // The load returns to StartScreen in mode 0; appOpens is 2 because both starts used this
        // folder, and BankText shows the bank with two decimals.
        Game.Start(dir);
        Assert.Equal("StartScreen", Game.State);
        Assert.Equal(0, GameControllerScript.gameModeInt);
        Assert.Equal(12.5f, GameControllerScript.bank);
        Assert.Equal(7, GameControllerScript.plays);
        Assert.Equal(1234, GameControllerScript.totalSpins);
        Assert.Equal(3, GameControllerScript.totalJackpots);
        Assert.Equal(4, Controller.featureBoardDifficulty);
        Assert.Equal(40, Controller.showAdCounter);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(2, Game.Field<int>(Controller, "appOpens"));
        Assert.Equal("£12.50", Game.Text("BankText"));
        Assert.Equal("7", Game.Text("PlaysText"));
    }

    [Fact]
    public void MuteSilencesTheGameAndASecondPressRestoresIt()
    {
        // Muted, the first spin of seed 14 reaches CashTrail within 5 seconds and prints nothing;
        // unmuted, Collect prints its win sound and stops the gamble music.
        Game.Start(seed: 14);
        Game.Click("ChallengeButton");
        Game.Click("MuteButton");
        Game.Click("StartButton");
        Game.Wait(5);
        Assert.Equal("CashTrail", Game.State);
        Assert.Equal("", Game.Printed());
        Game.Click("MuteButton");
        Game.Click("CollectButton");
        var printed = Game.Printed();
        Assert.Contains("sound: winCashSound", printed);
        Assert.Contains("music: GambleMusic stops", printed);
    }

    [Fact]
    public void AnAdvertShowsInIdleOnceTheSpinsPushTheCounterPastAHundred()
    {
        // The counter goes from 97 to 101 once the spin starts; the advert waits for Idle and one
        // more frame, then resets the counter, and by then gamedata.dat is in the folder.
        var dir = Game.Start(seed: 2);
        Game.Click("ChallengeButton");
        Controller.showAdCounter = 97;
        Game.Click("StartButton");
        Game.Wait(0.1f);
        Assert.Equal(101, Controller.showAdCounter);
        Assert.True(Game.WaitFor("Idle", 6));
        Game.Wait(Program.Frame);
        Assert.Contains("advert shown", Game.Printed());
        Assert.Equal(0, Controller.showAdCounter);
        Assert.True(File.Exists(Path.Combine(dir, "gamedata.dat")));
    }

    [Fact]
    public void AnAdvertShowsInGameOverAndOnTheStartScreenSoThatStartSpinsAgain()
    {
        var dir = Game.Start(seed: 2);
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        // This spin is the game's last play, and takes the counter past 100.
        GameControllerScript.plays = 0;
        Controller.showAdCounter = 101;
        // Clearing the output first means the advert line can only come from the played-out end of
        // this game.
        Game.Printed();
        PlayOut();
        Assert.Contains("advert shown", Game.Printed());
        Assert.Equal(0, Controller.showAdCounter);
        // After the game-over advert, Start begins a new spin at once.
        Game.Click("StartButton");
        Assert.Equal("Spinning", Game.State);

        // A counter past 100 saved into the folder is spent on the start screen at the next
        // launch, which resets it before play, and Start still spins.
        Controller.showAdCounter = 101;
        Controller.SaveGame();
        Game.Start(dir);
        Assert.Equal(0, Controller.showAdCounter);
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        Assert.Equal("Spinning", Game.State);
    }

    [Fact]
    public void AchievementsUnlockInTurnAtTheirThresholdsAndStayUnlocked()
    {
        var dir = Game.Start();
        Game.Click("ChallengeButton");
        Game.Click("StartButton");
        Game.Wait(5);
        // £49.90 alone unlocks nothing, so the pop-up stays empty; the jackpot's pop-up shows by
        // Idle with its sound, and six seconds later the bank pop-up follows.
        GameControllerScript.bank = 49.9f;
        var achievements = Game.Get<AchievementsScript>();
        achievements.CheckAchievements();
        Assert.Equal("", Game.Text("PopUpText"));
        Game.Get<ReelControllerScript>().StartJackpot();
        Assert.True(Game.WaitFor("Idle", 20));
        Assert.Equal("JACKPOT WINNER", Game.Text("PopUpText"));
        Assert.Contains("sound: achievementSound", Game.Printed());
        Game.Wait(6);
        Assert.Equal("LITTLE BANK", Game.Text("PopUpText"));

        // After a restart, unlocked achievement images are drawn at full alpha and locked ones at
        // 0.1: indexes 0 and 6 are unlocked here, 7 is not.
        Game.Start(dir);
        Assert.Equal(1f, GameObject.Find("AchievementImage[0]").GetComponent<UnityEngine.UI.Image>().color.a);
        Assert.Equal(1f, GameObject.Find("AchievementImage[6]").GetComponent<UnityEngine.UI.Image>().color.a);
        Assert.Equal(0.1f, GameObject.Find("AchievementImage[7]").GetComponent<UnityEngine.UI.Image>().color.a, 3);
    }

    [Fact]
    public void FacebookLoginShowsTheNameAndPictureAndSharesAndInvitesAnswer()
    {
        Game.Start();
        // With FB_FIRST_NAME unset, login fails, prints the no-account line and leaves the name
        // empty; once it is set, the name text and the avatar sprite take its value.
        Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
        Game.Click("FBLoginButton");
        Assert.Contains("No Facebook account", Game.Printed());
        Assert.Equal("", Game.Text("UsernameText"));
        Environment.SetEnvironmentVariable("FB_FIRST_NAME", "Alice");
        // The variable is cleared in finally, so later tests start with no account.
        try
        {
            Game.Click("FBLoginButton");
            Assert.Equal("Alice", Game.Text("UsernameText"));
            Assert.Equal("Alice", GameObject.Find("AvatarImage").GetComponent<UnityEngine.UI.Image>().sprite.name);
            // Sharing the bank before any game prints nothing about sharing; after a game's first
            // spin it succeeds.
            Game.Click("ShareBankButton");
            Assert.DoesNotContain("shared", Game.Printed());
            Game.Click("ChallengeButton");
            Game.Click("StartButton");
            Game.Wait(5);
            Game.Click("ShareBankButton");
            Assert.Contains("Share success", Game.Printed());
            Game.Click("ShareJackpotButton");
            Assert.Contains("Jackpot", Game.Printed());
            Game.Click("InviteButton");
            Assert.Contains("Success on Invite", Game.Printed());
        }
        finally { Environment.SetEnvironmentVariable("FB_FIRST_NAME", null); }
    }
}
