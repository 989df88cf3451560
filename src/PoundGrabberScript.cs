/*
 * Runs a timed bubble-popping bonus round: a 3-second start countdown, an 8-second play period,
 * then a staged results display that pays out. GameControllerScript.gameState drives each stage,
 * and Update branches on its string value every frame. A single countdown value is shared by both
 * timers and is reset before each StartTimer call. Canvas fades and the end-of-round sequence are
 * also stepped inside Update, and the payout is handed to the reel controller through its
 * addToBank field.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;

public class PoundGrabberScript : MonoBehaviour {

	public GameObject PoundGrabberCanvasGroup;
	/// <summary>
	/// Cached from PoundGrabberCanvasGroup in Start; its alpha is what the show and hide fades step
	/// up and down.
	/// </summary>
	CanvasGroup poundGrabberCanvasGroup;
	public PoundSpriteScript[] poundSpriteObject; 
	public ReelControllerScript reelController;
	public GameControllerScript gameController;
	public TrailControllerScript trailController;
	public AchievementsScript achievementObject;

	public GameObject StartText;
	Text startText;

	public GameObject StartTimerText;
	Text startTimerText;

	public GameObject GameTitleText;
	Text gameTitleText;

	public GameObject GameTimerText;
	Text gameTimerText;

	public GameObject EndGameText;
	Text endGameText;

	public GameObject WinningsText;
	Text winningsText;

	public GameObject PoundsGrabbedText;
	Text poundsGrabbedText;

	/// <summary>
	/// Shared by both countdowns: it is set to 3 for the start screen and 8 for play, and Update
	/// subtracts elapsed time from it.
	/// </summary>
	public float timeToCountDownFrom = 8f;

	public float poundsGrabbed;
	public float poundGrabberWinnings;

	public bool gameStarted;
	float endGameTimer;

	/// <summary>
	/// Static, so every instance of this script sees the same running flag; the countdown advances
	/// only while it is true.
	/// </summary>
	public static bool isRunning;

	/// <summary>
	/// Lets Update skip subtracting on the first running frame, so time spent while stopped is
	/// never taken off the countdown.
	/// </summary>
	private bool wasRunningLastUpdate;
	private float _timeLastUpdate;
	private string timeRemainingString;
	private int endGameState;
	private bool twoSecondsRemainingBool;
	private bool oneSecondsRemainingBool;
	private bool showPoundGrabberCanvas;
	private bool hidePoundGrabberCanvas;
	private float fadeTimer;

	void Start(){
		poundGrabberCanvasGroup = PoundGrabberCanvasGroup.GetComponent<CanvasGroup> ();
		// The round's canvas starts fully transparent and becomes visible only through the show
		// fade.
		poundGrabberCanvasGroup.alpha = 0f;

		startText = StartText.GetComponent<Text> ();
		startTimerText = StartTimerText.GetComponent<Text> ();
		gameTitleText = GameTitleText.GetComponent<Text> ();
		gameTimerText = GameTimerText.GetComponent<Text> ();
		poundsGrabbedText = PoundsGrabbedText.GetComponent<Text> ();
		winningsText = WinningsText.GetComponent<Text> ();
		endGameText = EndGameText.GetComponent<Text> ();

		gameStarted = false;
		poundsGrabbed = 0;
		poundsGrabbedText.text = string.Empty;
	}

	public void ActivatePounds(){
		// Assumes poundSpriteObject holds at least 60 entries; fewer would throw an index
		// exception.
		for (int i = 0; i<60; i++) {
			poundSpriteObject [i].Activate();
		}
	}

	public void DeActivatePounds(){
		for (int i = 0; i<60; i++) {
			poundSpriteObject [i].DeActivate();
		}
	}

	public void PoundGrabberStartScreen(){
		gameController.ShowPoundGabberCanvas ();
		showPoundGrabberCanvas = true;
		GameControllerScript.gameState = "PoundGrabberStartScreen";
		poundsGrabbed = 0f;
		poundGrabberWinnings = 0f;
		startText.text = "POP AS MANY BUBBLES AS YOU CAN\n\nSTART IN";
		startTimerText.text = string.Empty;
		endGameText.text = string.Empty;
		winningsText.text = string.Empty;
		gameTitleText.text = string.Empty;
		// The beep here marks the 3; the 2 and 1 beeps come from Update when the display string
		// hits those values.
		timeToCountDownFrom = 3f;
		SoundEffectsHelper.Instance.TimerBeepSound();
		oneSecondsRemainingBool = false;
		twoSecondsRemainingBool = false;

		StartTimer ();
	}

	public void StartPoundGrabberGame(){
		GameControllerScript.gameState = "PoundGrabberGame";
		gameStarted = true;
		startText.text = string.Empty;
		startTimerText.text = string.Empty;
		endGameText.text = string.Empty;
		gameTitleText.text = "TIME REMAINING";
		timeToCountDownFrom = 8f;
		StartTimer ();
		ActivatePounds ();
	}

	public void EndPoundGrabberGame(){
		SoundEffectsHelper.Instance.EndGameGongSound ();
		gameTimerText.text = "0.0";
		DeActivatePounds ();
		gameStarted = false;
		endGameTimer = 0;
		// Each bubble is worth 0.1, e.g. 37 popped gives 3.7, which the results later show as
		// "£3.70".
		poundGrabberWinnings = poundsGrabbed * 0.1f;
		endGameText.text = string.Empty;
		endGameState = 0;
		GameControllerScript.gameState = "PoundGrabberGameEnd";
	}

	// Update is called once per frame
	void Update () {

		if (showPoundGrabberCanvas) {
			// Scaling by 20 makes fadeTimer pass 1 about every 0.05 s, so showing takes five 0.2
			// steps and hiding takes ten 0.1 steps. Both fades share fadeTimer.
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1f) {
				fadeTimer = 0;
				poundGrabberCanvasGroup.alpha += 0.2f;
				if(poundGrabberCanvasGroup.alpha >= 1){
					showPoundGrabberCanvas = false;
				}
			}
		}

		if (hidePoundGrabberCanvas) {
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1f) {
				fadeTimer = 0;
				poundGrabberCanvasGroup.alpha -= 0.1f;
				if(poundGrabberCanvasGroup.alpha <= 0){
					hidePoundGrabberCanvas = false;
				}
			}
		}

		if (GameControllerScript.gameState == "PoundGrabberGameEnd") {
			
			// Each stage below fires once every 0.8 s, revealing the results line by line, with
			// the payout at stage 7.
			endGameTimer += Time.deltaTime;
			if (endGameTimer > 0.8) {
				endGameTimer = 0;
				endGameState += 1;

				if (endGameState == 1) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "BUBBLES POPPED:\n" + poundsGrabbed;
				}
				if (endGameState == 2) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "BUBBLES POPPED:\n" + poundsGrabbed + "\nX";
				}
				if (endGameState == 3) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "BUBBLES POPPED:\n" + poundsGrabbed + "\nX\n10p";
				}
				if (endGameState == 4) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "BUBBLES POPPED:\n" + poundsGrabbed + "\nX\n10p\n=";
				}
				if (endGameState == 5) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "BUBBLES POPPED:\n" + poundsGrabbed + "\nX\n10p\n=";
					winningsText.text = "£" + poundGrabberWinnings.ToString ("F2");
				}
					
				if (endGameState == 6) {
					hidePoundGrabberCanvas = true;
				}
					
				if (endGameState == 7) {
					SoundEffectsHelper.Instance.WinCashSound ();
					trailController.TrailToIdle ();
					gameController.HidePoundGabberCanvas ();

					// TrailToIdle has moved the state on to idle or game over; positive winnings
					// go to "AddToBank" instead.
					if (poundGrabberWinnings > 0) {
						reelController.addToBank = poundGrabberWinnings;
						// The checks are independent, so winnings over 200 set both achievement
						// flags.
						if (poundGrabberWinnings > 100) {
							achievementObject.bigWinner = true;
						}
						if (poundGrabberWinnings > 200) {
							achievementObject.superWinner = true;
						}
						GameControllerScript.gameState = "AddToBank";
					} 
				}	
			}

		}

		if (!isRunning) {
			wasRunningLastUpdate = false;
			return;
		}
		if (wasRunningLastUpdate) {
			// Uses Time.time differences, so the countdown follows game time.
			float timeDelta = Time.time - _timeLastUpdate;
			timeToCountDownFrom -= timeDelta;
		}
			
		TimeSpan t = TimeSpan.FromSeconds (timeToCountDownFrom); 
		// Shows whole seconds and truncated tenths, e.g. 2.37 s gives "2.3". The 2 and 1 beep
		// checks need a frame to land while the value reads exactly "2.0" or "1.0".
		timeRemainingString = string.Format ("{0:D1}.{1:D0}", t.Seconds, t.Milliseconds / 100);
		_timeLastUpdate = Time.time;
		wasRunningLastUpdate = true;

		if (GameControllerScript.gameState == "PoundGrabberStartScreen") {
			gameTimerText.text = string.Empty;
			startTimerText.text = timeRemainingString;
			if (timeRemainingString == "2.0" && twoSecondsRemainingBool == false) {
				twoSecondsRemainingBool = true;
				SoundEffectsHelper.Instance.TimerBeepSound ();
			}
			if (timeRemainingString == "1.0" && oneSecondsRemainingBool == false) {
				oneSecondsRemainingBool = true;
				SoundEffectsHelper.Instance.TimerBeepSound ();
			}
		}
		if (GameControllerScript.gameState == "PoundGrabberGame") {
			startTimerText.text = string.Empty;
			gameTimerText.text = timeRemainingString;
		}

		// Stopping below 0.099 rather than 0 ends the countdown once the display would read "0.0".
		// The active gameState then decides whether play begins or the round ends.
		if (timeToCountDownFrom < 0.099) {
			timeToCountDownFrom = 0;
			isRunning = false;
			timeRemainingString = "0.0";
			if (GameControllerScript.gameState == "PoundGrabberStartScreen") {
				SoundEffectsHelper.Instance.TimerBeepLongSound ();
				StartPoundGrabberGame ();
			} else if (GameControllerScript.gameState == "PoundGrabberGame") {
				EndPoundGrabberGame ();
			}
		}
	}

	public void StartTimer(){
		// Does not reset the countdown; callers set timeToCountDownFrom first.
		isRunning = true;
	}
		
}
