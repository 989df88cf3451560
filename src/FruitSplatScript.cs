/*
 * Runs a timed fruit-popping bonus round: a start-screen countdown, a scripted game that spawns
 * fruit prefabs in waves, and an end sequence that shows the winnings and pays them out. Control
 * passes through GameControllerScript.gameState: FruitSplatStartScreen sets
 * "FruitSplatStartScreen", the countdown reaching zero calls StartFruitSplatGame
 * ("FruitSplatGame"), the next zero calls EndFruitSplatGame ("FruitSplatGameEnd"), and Update then
 * steps a timed reveal before handing positive winnings to the reel controller. One countdown
 * value, timeToCountDownFrom, serves both phases and only advances while the static isRunning flag
 * is set. Canvas fade-in and fade-out share a single fadeTimer, driven by two flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class FruitSplatScript : MonoBehaviour {
    public GameObject fruitPrefab;
    /// <summary>
    /// fruitPopped holds one flag per spawn wave. Update sets a wave's entry to 1 when it fires, so
    /// that wave does not fire again on later frames.
    /// </summary>
    private int fruitToPop = 0;
    private float gameTime;
    private int fruitType = 0;
    public GameObject FruitSplatCanvasGroup;
    private CanvasGroup fruitSplatCanvasGroup;
    public ReelControllerScript reelController;
    public GameControllerScript gameController;
    public TrailControllerScript trailController;
    public AchievementsScript achievementObject;
    public GameObject StartText;
    private Text startText;
    public GameObject StartTimerText;
    private Text startTimerText;
    public GameObject GameTimerText;
    private Text gameTimerText;
    public GameObject EndGameText;
    private Text endGameText;
    public GameObject WinningsText;
    private Text winningsText;
    public float fruitsWhacked = 0;
    public float fruitSplatWinnings = 0;

    /// <summary>
    /// The remaining countdown in seconds. Each frame it is lowered by the real time elapsed, and
    /// the game phase changes when it drops below 0.099.
    /// </summary>
    public float timeToCountDownFrom = 8.0f;
    public bool gameStarted = false;
    private int[] fruitPopped = new int[30];
    private int randomNumber;
    /// <summary>
    /// Six entries, cleared to 0 before every spawn wave by ResetHolesInUse.
    /// </summary>
    public int[] holeInUse = new int[6];
    private float endGameTimer = 0;

    /// <summary>
    /// Static, so it is shared by every instance of this script. Update only advances the countdown
    /// while it is true.
    /// </summary>
    public static bool isRunning = false;
    /// <summary>
    /// Lets the first running frame after a pause skip the subtraction, so the time spent paused is
    /// not taken off the countdown.
    /// </summary>
    private bool wasRunningLastUpdate;
    private float _timeLastUpdate;
    private string timeRemainingString;
    private int endGameState = 0;
    /// <summary>
    /// Cleared by FruitSplatStartScreen, so the start-screen beeps sound once each round.
    /// </summary>
    private bool twoSecondsRemainingBool = false, oneSecondsRemainingBool = false;

    private bool showFruitSplatCanvas = false;
    private bool hideFruitSplatCanvas = false;
    private float fadeTimer = 0;


    /// <summary>
    /// Caches the Text and CanvasGroup components once, and starts the canvas fully transparent so
    /// the first fade-in begins from alpha 0.
    /// </summary>
    void Start () {
        gameStarted = false;
        fruitsWhacked = 0f;
        fruitSplatCanvasGroup = FruitSplatCanvasGroup.GetComponent<CanvasGroup>();
        fruitSplatCanvasGroup.alpha = 0;
        startText = StartText.GetComponent<Text> ();
        startTimerText = StartTimerText.GetComponent <Text> ();
        gameTimerText = GameTimerText.GetComponent <Text> ();
        winningsText = WinningsText.GetComponent <Text> ();
        endGameText = EndGameText.GetComponent <Text> ();
	}

	/// <summary>
	/// Resets the winnings, the texts, gameTime and the beep flags for a new round, and starts the
	/// canvas fade-in. The countdown only moves once isRunning is true, which StartTimer sets.
	/// </summary>
	public void FruitSplatStartScreen(){
        gameController.ShowFruitSplatCanvas();
        gameController.ShowFruitSplatStartCanvas();
        showFruitSplatCanvas = true;
        GameControllerScript.gameState = "FruitSplatStartScreen";
        fruitsWhacked = 0f;
        fruitSplatWinnings = 0f;
        startText.text = string.Empty;
        startTimerText.text = string.Empty;
        endGameText.text = string.Empty;
        winningsText.text = string.Empty;
        gameTime = 0;
        // The last round left the countdown at zero; each round's start screen counts from 8.
        timeToCountDownFrom = 8.0f;
        twoSecondsRemainingBool = false;
        oneSecondsRemainingBool = false;
    }

    /// <summary>
    /// Gives the game phase a 33 second countdown. It clears every wave flag so the spawn schedule
    /// in Update replays from the first wave. gameTime is not reset here; FruitSplatStartScreen set
    /// it to 0, and it only grows while gameStarted is true.
    /// </summary>
    public void StartFruitSplatGame(){
        gameController.HideFruitSplatStartCanvas ();
        SoundEffectsHelper.Instance.PlayFruitSplatMusic();
        GameControllerScript.gameState= "FruitSplatGame";
        gameStarted = true;
        startText.text = string.Empty;
        startTimerText.text = string.Empty;
        endGameText.text = string.Empty;
        timeToCountDownFrom = 33.0f;
        for (int i = 0; i < 30; i++){
            fruitPopped[i] = 0;
        }
        StartTimer ();
    }

    /// <summary>
    /// Stops spawning by clearing gameStarted. It zeroes endGameTimer and endGameState so the
    /// reveal in Update starts from step 1. Winnings are rounded to two decimals before the check,
    /// so a total like 7.996 becomes 8.00 and counts toward superWinner.
    /// </summary>
    public void EndFruitSplatGame(){
        SoundEffectsHelper.Instance.StopFruitSplatMusic();
        SoundEffectsHelper.Instance.EndGameGongSound();
        gameStarted = false;
        endGameTimer = 0;
        endGameText.text = string.Empty;
        endGameState = 0;

        fruitSplatWinnings = (float)System.Math.Round(fruitSplatWinnings, 2);

        if (fruitSplatWinnings >= 8) {
            achievementObject.superWinner = true;
        }

        GameControllerScript.gameState = "FruitSplatGameEnd";
    }


    void Update(){
        // Spawn schedule, keyed to whole seconds of gameTime from 1 to 29. Each wave clears
        // holeInUse once and then pops one to six fruit, 48 fruit in total. Each check is a
        // separate if, so one long frame can fire several overdue waves at once.
        if (gameStarted){
            gameTime += Time.deltaTime;
            if (gameTime > 1 && fruitPopped[0] == 0){
                fruitPopped[0] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 2 && fruitPopped[1] == 0){
                fruitPopped[1] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 3 && fruitPopped[2] == 0){
                fruitPopped[2] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 4 && fruitPopped[3] == 0){
                fruitPopped[3] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 5 && fruitPopped[4] == 0){
                fruitPopped[4] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
			
			
			if (gameTime > 6 && fruitPopped[5] == 0){
                fruitPopped[5] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 7 && fruitPopped[6] == 0){
                fruitPopped[6] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
			if (gameTime > 8 && fruitPopped[7] == 0){
                fruitPopped[7] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 9 && fruitPopped[8] == 0){
                fruitPopped[8] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
			if (gameTime > 10 && fruitPopped[9] == 0){
                fruitPopped[9] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
                PopAFruit();
            }
			if (gameTime > 11 && fruitPopped[10] == 0){
                fruitPopped[10] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 12 && fruitPopped[11] == 0){
                fruitPopped[11] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 13 && fruitPopped[12] == 0){
                fruitPopped[12] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 14 && fruitPopped[13] == 0){
                fruitPopped[13] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 15 && fruitPopped[14] == 0){
                fruitPopped[14] = 1;
                ResetHolesInUse();
                PopAFruit();
            }

            if (gameTime > 16 && fruitPopped[15] == 0){
                fruitPopped[15] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 17 && fruitPopped[16] == 0){
                fruitPopped[16] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 18 && fruitPopped[17] == 0){
                fruitPopped[17] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 19 && fruitPopped[18] == 0){
                fruitPopped[18] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 20 && fruitPopped[19] == 0){
                fruitPopped[19] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 21 && fruitPopped[20] == 0){
                fruitPopped[20] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 22 && fruitPopped[21] == 0){
                fruitPopped[21] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 23 && fruitPopped[22] == 0){
                fruitPopped[22] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 24 && fruitPopped[23] == 0){
                fruitPopped[23] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 25 && fruitPopped[24] == 0){
                fruitPopped[24] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 26 && fruitPopped[25] == 0){
                fruitPopped[25] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
                PopAFruit();
            }
            if (gameTime > 27 && fruitPopped[26] == 0){
                fruitPopped[26] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            if (gameTime > 28 && fruitPopped[27] == 0){
                fruitPopped[27] = 1;
                ResetHolesInUse();
                PopAFruit();
            }
            // The last wave, after 29 seconds, pops six fruit at once, shortly before the 33
            // second countdown ends the game.
            if (gameTime > 29 && fruitPopped[28] == 0){
                fruitPopped[28] = 1;
                ResetHolesInUse();
                PopAFruit();
                PopAFruit();
                PopAFruit();
                PopAFruit();
                PopAFruit();
                PopAFruit();
            }
        }

        // fadeTimer grows 20 times faster than real time, so one alpha step happens about every
        // 0.05 seconds. Fading in takes five steps of 0.2; fading out takes ten steps of 0.1,
        // about twice as long.
        if (showFruitSplatCanvas) {
            fadeTimer += Time.deltaTime * 20;
            if (fadeTimer > 1){
                fadeTimer = 0;
                fruitSplatCanvasGroup.alpha += 0.2f;
                if(fruitSplatCanvasGroup.alpha >= 1){
                    showFruitSplatCanvas = false;
                }
            }
        }

        if (hideFruitSplatCanvas) {
            fadeTimer += Time.deltaTime * 20;
            if (fadeTimer > 1) {
                fadeTimer = 0;
                fruitSplatCanvasGroup.alpha -= 0.1f;
                if (fruitSplatCanvasGroup.alpha <= 0) {
                    hideFruitSplatCanvas = false;
                }
            }
        }

        // Reveal sequence: every 0.8 seconds endGameState goes up by one. Steps 1 to 3 build up
        // the text with a nudge sound, steps 4 and 5 only pause, step 6 starts the fade-out, and
        // step 7 pays out, roughly 5.6 seconds after the game ends.
        if (GameControllerScript.gameState== "FruitSplatGameEnd") {
            endGameTimer += Time.deltaTime;
            if(endGameTimer > 0.8){
                endGameTimer = 0;
                endGameState++;

                if (endGameState == 1){
                    SoundEffectsHelper.Instance.AddNudgeSound();
                    endGameText.text = "FRUIT SPLAT WINNINGS";
                }

                if (endGameState == 2){
                    SoundEffectsHelper.Instance.AddNudgeSound();
                    endGameText.text = "FRUIT SPLAT WINNINGS\n=";
                }

                if (endGameState == 3) {
                    SoundEffectsHelper.Instance.AddNudgeSound();
                    endGameText.text = "FRUIT SPLAT WINNINGS\n="; 
                    // F2 always shows two decimals, so winnings of 2.5 are shown as £2.50.
                    winningsText.text = "£" + fruitSplatWinnings.ToString("F2");              
                }

                if(endGameState == 4){
                    
                }

                if(endGameState == 5){

                }



                if(endGameState == 6){
                    hideFruitSplatCanvas = true;
                }
                // This runs once because endGameState goes on past 7. TrailToIdle moves the
                // state on to idle or game over; positive winnings go to "AddToBank" instead.
                if(endGameState == 7){
                    SoundEffectsHelper.Instance.WinCashSound();
                    trailController.TrailToIdle();
                    gameController.HideFruitSplatCanvas();
                    if (fruitSplatWinnings > 0) {
                        reelController.addToBank = fruitSplatWinnings;
                        GameControllerScript.gameState = "AddToBank";
                    }
                    else {
                    }
                }
            }
        }

        if (!isRunning) {
            wasRunningLastUpdate = false;
            return;
        }

        // Elapsed time is measured with Time.time between running frames rather than with
        // deltaTime. The subtraction is skipped on the first frame after a pause.
        if (wasRunningLastUpdate) {
            var elapsedTime = Time.time - _timeLastUpdate;
            timeToCountDownFrom -= elapsedTime;
        }
        // Shows whole seconds and tenths. For example, 7.46 seconds gives Seconds 7 and
        // Milliseconds 460, which becomes "7.4". At the start of the game, 33 seconds shows as
        // "33.0".
        var time = TimeSpan.FromSeconds(timeToCountDownFrom);
        timeRemainingString = String.Format("{0:D1}.{1:D0}", time.Seconds, time.Milliseconds / 100);

        _timeLastUpdate = Time.time;
        wasRunningLastUpdate = true;

        if (GameControllerScript.gameState== "FruitSplatStartScreen") {
            gameTimerText.text = string.Empty;
            startTimerText.text = timeRemainingString;
            // Each beep fires once per round, even though several frames in a row can show "2.0"
            // or "1.0".
            if (timeRemainingString == "2.0" && !twoSecondsRemainingBool) {
                twoSecondsRemainingBool = true;
                SoundEffectsHelper.Instance.TimerBeepSound();
            }
            if (timeRemainingString == "1.0" && !oneSecondsRemainingBool) {
                oneSecondsRemainingBool = true;
                SoundEffectsHelper.Instance.TimerBeepSound();
            }
        }

        if (GameControllerScript.gameState== "FruitSplatGame") {
            startTimerText.text = string.Empty;
        }


        // Anything under 0.099 is treated as zero and shown as "0.0". isRunning is cleared before
        // the phase change, so StartFruitSplatGame can turn it back on through StartTimer. The
        // wasRunningLastUpdate timestamp stays valid, so the new 33 second countdown starts on the
        // next frame.
        if (timeToCountDownFrom < 0.099){
            timeToCountDownFrom = 0.0f;
            isRunning = false;
            timeRemainingString = "0.0";
            if (GameControllerScript.gameState== "FruitSplatStartScreen") {
                StartFruitSplatGame ();
            }
            else if (GameControllerScript.gameState == "FruitSplatGame") {
                EndFruitSplatGame ();
            }
        }

    }

    public void StartTimer(){
        isRunning = true;
    }

    /// <summary>
    /// Each call creates one new instance of fruitPrefab at the prefab's own position. No reference
    /// to the instance is kept.
    /// </summary>
    public void PopAFruit () {
        Instantiate (fruitPrefab);
    }

	/// <summary>
	/// Sets all six holeInUse entries back to 0. Update calls it once per wave, before that wave's
	/// fruit are popped.
	/// </summary>
	private void ResetHolesInUse () {
        for (int i = 0; i < 6; i++){
            holeInUse[i] = 0;
        }
    } 
    
}
