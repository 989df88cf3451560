/*
 * Drives each of the six features the way a full game reaches it: Roulette starts a challenge
 * game, makes the first spin, opens the feature board and waits frame by frame until the
 * roulette's private featureSpinnerAmount shows the wanted index, then presses Start and lets 8
 * seconds pass. The tests then play the feature with named button clicks and sprite taps, wait for
 * gameState names such as AddToBank or Idle, and compare the win with GameControllerScript.bank.
 * Indexes 0 to 5 lead to Whack-a-Fruit, Hidden Treasure (MoneyPicker), Reel Roulette, Fruit Splat,
 * Spin A Win and Bubble Pop (PoundGrabber).
 */
using UnityEngine;
using Xunit;

/// <summary>The feature roulette and its six features, each started as a full trail starts it.</summary>
public class FeatureTests
{
    /// <summary>
    /// Fetched anew on each use because Game.Start rebuilds the scene, which would leave a stored
    /// reference pointing at the old scene's script.
    /// </summary>
    static TrailControllerScript Trail => Game.Get<TrailControllerScript>();

    // A full trail's roulette, stopped when the given feature shows, which is where it lands.
    static void Roulette(int feature, bool newGame = true)
    {
        // With newGame false the running game is reused, as the second Fruit Splat round does, so
        // its bank and plays carry over.
        if (newGame)
        {
            Game.Start();
            Game.Click("ChallengeButton");
            Game.Click("StartButton");
            Game.Wait(5);
        }
        Game.Get<ReelControllerScript>().StartFeatureBoard();
        // At most 100 frames; if the index never shows, Start still stops the roulette wherever it
        // is, and the calling test's state checks fail instead of this loop hanging.
        for (int i = 0; i < 100 && Game.Field<int>(Trail, "featureSpinnerAmount") != feature; i++) Game.Wait(Program.Frame);
        Game.Click("StartButton");
        // Eight seconds cover the roulette's landing and the start of the chosen feature, whose
        // first state the tests then check.
        Game.Wait(8);
    }

    // Waits for the feature's win to be counted into the bank, and returns it.
    static float BankedWin(float seconds)
    {
        // The win is read from addToBank while the state is AddToBank, and the bank must equal it
        // once Idle is back, which holds only if the bank was empty before the feature paid.
        Assert.True(Game.WaitFor("AddToBank", seconds));
        float win = Game.Get<ReelControllerScript>().addToBank;
        Assert.True(Game.WaitFor("Idle"));
        Assert.Equal(win, GameControllerScript.bank, 2);
        return win;
    }

    // Taps, as the example's tap does, each active sprite of that name not tapped before, a tenth
    // of a second apart, until the state leaves; returns the taps made.
    static int TapWhile(string state, string sprite, float seconds = 40)
    {
        int taps = 0;
        // Each pass taps every sprite Program.Tap still finds, then waits 0.1 s, so the default 40
        // s gives at most 400 passes; the 1000-tap cap ends the inner loop if Tap keeps returning
        // true.
        for (int i = 0; i < seconds * 10 && Game.State == state; i++)
        {
            while (taps < 1000 && Program.Tap(sprite)) taps++;
            Game.Wait(0.1f);
        }
        return taps;
    }

    [Fact]
    public void TheRouletteLandsWhereItWasStoppedAndCountsAFeaturePlayed()
    {
        // Index 4 is Spin A Win, whose name the reel controller's LCD shows, and landing on a
        // feature counts one in the achievements' total.
        Roulette(4);
        Assert.Equal("SPIN A WIN", Game.Get<ReelControllerScript>().lcdText.text);
        Assert.Equal(1, Game.Get<AchievementsScript>().totalFeaturesPlayed);
    }

    [Fact]
    public void WhackAFruitTurnsEachHitIntoANudge()
    {
        // Whack-a-Fruit opens on its start screen with its canvas shown and moves to play by
        // itself within 4 seconds.
        Roulette(0);
        Assert.Equal("WhackAFruitStartScreen", Game.State);
        Assert.True(Game.Shown("WhackAFruitCanvas"));
        Assert.True(Game.WaitFor("WhackAFruitGame", 4));
        TapWhile("WhackAFruitGame", "WhackAFruit");
        float hits = Game.Get<WhackAFruitScript>().fruitsWhacked;
        Assert.True(hits > 0);
        Assert.True(Game.WaitFor("Nudges", 8));
        // fruitsWhacked is a float, so it is cast before comparing with the int nudge count.
        Assert.Equal((int)hits, GameControllerScript.nudges);
        Assert.False(Game.Shown("WhackAFruitCanvas"));
    }

    [Fact]
    public void HiddenTreasureTakesFivePicksAndBanksTheirSum()
    {
        Roulette(1);
        Assert.Equal("MoneyPicker", Game.State);
        Assert.True(Game.Shown("MoneyPickerFeatureCanvas"));
        // The cash behind each of the 16 tiles is read before any pick, so the expected bank is
        // the sum of the five picked entries.
        float[] values = Game.Field<float[]>(Trail, "moneyPickerCashValues");
        float sum = 0;
        foreach (int tile in new[] { 3, 7, 0, 15, 9 })
        {
            // A pick starts MoneyPickerAnim; during it, a second click on the same tile or a click
            // on tile 4 must change nothing, and the final bank check confirms this because tile
            // 4's value is not in the sum.
            Game.Click("MoneyPickerButtons[" + tile + "]");
            Assert.Equal("MoneyPickerAnim", Game.State);
            Game.Click("MoneyPickerButtons[" + tile + "]");
            Game.Click("MoneyPickerButtons[4]");
            Assert.Equal("MoneyPickerAnim", Game.State);
            sum += values[tile];
            // 0.6 seconds lets the animation end, after which clicking the tile already picked
            // must not start another one.
            Game.Wait(0.6f);
            Game.Click("MoneyPickerButtons[" + tile + "]");
            Assert.NotEqual("MoneyPickerAnim", Game.State);
        }
        Assert.Equal("MoneyPickerReveal", Game.State);
        Assert.True(Game.WaitFor("Idle", 15));
        Assert.Equal(sum, GameControllerScript.bank, 2);
        Assert.False(Game.Shown("MoneyPickerFeatureCanvas"));
    }

    [Fact]
    public void ReelRouletteStopsOnStartAndPaysTheLineItLandsOn()
    {
        Roulette(2);
        Assert.Equal("ReelRoulette", Game.State);
        // Start stops the reel roulette before any frame passes, moving straight to
        // ReelRouletteSpinner; the line it lands on is paid within 15 seconds.
        Game.Click("StartButton");
        Assert.Equal("ReelRouletteSpinner", Game.State);
        BankedWin(15);
    }

    [Fact]
    public void FruitSplatWaitsForItsStartButtonThenPaysTheSplats()
    {
        Roulette(3);
        Assert.Equal("FruitSplatStartScreen", Game.State);
        Assert.True(Game.Shown("FruitSplatStartCanvas"));
        // Ten idle seconds show that Fruit Splat does not begin without its own button.
        Game.Wait(10);
        Assert.Equal("FruitSplatStartScreen", Game.State);
        Game.Click("FruitSplatStartButton");
        // A countdown of up to 9 seconds runs before play.
        Assert.True(Game.WaitFor("FruitSplatGame", 9));
        Assert.False(Game.Shown("FruitSplatStartCanvas"));
        // Clears the output so only the taps' sounds are counted.
        Game.Printed();
        int taps = TapWhile("FruitSplatGame", "FruitSplatFruit");
        var printed = Game.Printed();
        // Each tap must print exactly one splat or no-splat sound; Split gives one more piece than
        // there are matches, hence the minus 2. For example, 3 splats and 1 miss give 4 + 2 − 2 =
        // 4 taps.
        Assert.Equal(taps, printed.Split("sound: splatSound").Length + printed.Split("sound: noSound").Length - 2);
        float winnings = Game.Get<FruitSplatScript>().fruitSplatWinnings;
        Assert.True(winnings > 0);
        Assert.True(Game.WaitFor("Idle", 20));
        Assert.Equal(winnings, GameControllerScript.bank, 2);
        Assert.False(Game.Shown("FruitSplatCanvas"));
        // After the feature the main camera carries exactly one Physics2DRaycaster in its
        // component list.
        Assert.Single(Game.Field<List<Component>>(Camera.main.gameObject, "components").OfType<UnityEngine.EventSystems.Physics2DRaycaster>());

        // A second round counts down again before play.
        Roulette(3, newGame: false);
        // Even within the same game the second round holds on its start screen for at least a
        // second after the button, then plays within 8 more.
        Game.Click("FruitSplatStartButton");
        Game.Wait(1);
        Assert.Equal("FruitSplatStartScreen", Game.State);
        Assert.True(Game.WaitFor("FruitSplatGame", 8));
    }

    [Fact]
    public void AFruitSplatCoconutCostsFiftyPenceButNeverTakesWinningsBelowZero()
    {
        Roulette(3);
        Game.Click("FruitSplatStartButton");
        Assert.True(Game.WaitFor("FruitSplatGame", 9));
        var splat = Game.Get<FruitSplatScript>();
        bool hitCoconutAtZero = false, hitCoconutAbove = false;
        // Works in two phases: before a coconut has been hit, only coconuts are tapped, with
        // winnings still 0; after that, fruit are tapped until winnings reach 0.5, and only then
        // are coconuts tapped again. The loop ends once a coconut has been hit above 0.5, or after
        // 400 tenth-second passes.
        for (int i = 0; i < 400 && Game.State == "FruitSplatGame" && !hitCoconutAbove; i++)
        {
            // ToList takes a snapshot, so the taps act on a fixed list of fruits.
            foreach (var fruit in Host.Objects.Where(g => g.activeSelf && g.name.StartsWith("FruitSplatFruit")).Select(g => g.GetComponent<FruitSplatSpriteScript>()).ToList())
            {
                // A fruitValue of 0 marks a coconut.
                bool coconut = Game.Field<int>(fruit, "fruitValue") == 0;
                float before = splat.fruitSplatWinnings;
                if (!fruit.spriteActive || (coconut ? hitCoconutAtZero && before < 0.5f : !hitCoconutAtZero || before >= 0.5f)) continue;
                Host.Tap(fruit.gameObject);
                // A fruit must raise winnings; a coconut at 0 leaves them at 0, and a coconut
                // above takes exactly 0.5, checked to 3 decimals. For example, 0.6 before gives
                // 0.1 after.
                if (!coconut) Assert.True(splat.fruitSplatWinnings > before);
                else if (before == 0) { Assert.Equal(0, splat.fruitSplatWinnings); hitCoconutAtZero = true; }
                else { Assert.Equal(before - 0.5f, splat.fruitSplatWinnings, 3); hitCoconutAbove = true; }
            }
            Game.Wait(0.1f);
        }
        Assert.True(hitCoconutAtZero && hitCoconutAbove);
    }

    [Fact]
    public void SpinAWinSpinsTheReelsOntoAWinAndPaysIt()
    {
        Roulette(4);
        Assert.True(BankedWin(5) > 0);
    }

    [Fact]
    public void BubblePopPaysTenPenceABubble()
    {
        // Index 5 is Bubble Pop: on its start screen no bubble can be tapped yet, and play begins
        // within 4 seconds.
        Roulette(5);
        Assert.Equal("PoundGrabberStartScreen", Game.State);
        Assert.True(Game.Shown("PoundGrabberCanvas"));
        Assert.False(Program.Tap("Bubble"));
        Assert.True(Game.WaitFor("PoundGrabberGame", 4));
        // Each of 23 taps must hit a bubble and count one; popping spawns BubblePop clones, and 23
        // bubbles at 10p bank £2.30 by Idle.
        for (int i = 0; i < 23; i++) Assert.True(Program.Tap("Bubble"));
        Assert.Equal(23, Game.Get<PoundGrabberScript>().poundsGrabbed);
        Assert.Contains(Host.Objects, g => g.name == "BubblePop(Clone)");
        Assert.True(Game.WaitFor("Idle", 20));
        Assert.Equal(2.3f, GameControllerScript.bank, 2);
        Assert.False(Game.Shown("PoundGrabberCanvas"));
    }
}
