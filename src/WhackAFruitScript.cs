/*
 * Runs a timed fruit-whacking bonus round: a 3-second countdown, then a 30-second round that
 * spawns fruit prefabs on a fixed schedule, then a staged results screen. When any fruit were
 * whacked, the results screen turns them into nudges. WhackAFruitStartScreen must be called first;
 * it resets state and starts the countdown. After that, Update calls StartWhackAFruitGame and
 * EndWhackAFruitGame itself when each countdown reaches zero. The phase is read from and written
 * to the shared GameControllerScript.gameState string, the static isRunning flag gates the
 * countdown, and a canvas group fades in before the round and out after the results.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhackAFruitScript : MonoBehaviour {

	public GameObject fruitPrefab;
	private int fruitToPop;
	/// <summary>
	/// One flag per scheduled spawn time, set to 1 once that batch has popped so it fires only
	/// once; the schedule uses indexes 0 to 28.
	/// </summary>
	private int[] fruitPopped = new int[30];
	private float gameTime;
	private int fruitType;
	/// <summary>
	/// Six entries, all cleared to zero by ResetHolesInUse before every batch of pops.
	/// </summary>
	public int[] holeInUse = new int[6];
	public GameObject WhackAFruitCanvasGroup;
	private CanvasGroup whackAFruitCanvasGroup;
	public WhackAFruitSpriteScript[] fruitSpriteObject;
	public BlockingSpriteScript[] blockingSpriteObject;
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

	/// <summary>
	/// Read at the end of the round for the achievement check and the nudge count.
	/// </summary>
	public float fruitsWhacked;
	public float whackAFruitWinnings;

	public bool gameStarted;
	private int randomNumber;
	private float endGameTimer;

	/// <summary>
	/// Seconds left on the running countdown; overwritten with 3 for the pre-game count and 30 for
	/// the round.
	/// </summary>
	public float timeToCountDownFrom = 8f;
	/// <summary>
	/// Static, so one flag is shared by every instance of this script; StartTimer sets it and
	/// Update clears it when a countdown runs out.
	/// </summary>
	public static bool isRunning;
	private bool wasRunningLastUpdate;
	private float _timeLastUpdate;
	private string timeRemainingString;
	/// <summary>
	/// Stage of the results sequence, advanced by one every 0.8 seconds once the round has ended.
	/// </summary>
	private int endGameState;

	private bool twoSecondsRemainingBool;
	private bool oneSecondsRemainingBool;

	private bool showWhackAFruitCanvas;
	private bool hideWhackAFruitCanvas;
	/// <summary>
	/// Shared by the fade-in and the fade-out; it is reset to 0 after each alpha step.
	/// </summary>
	private float fadeTimer;




	void Start () {
		gameStarted = false;
		fruitsWhacked = 0;
		whackAFruitCanvasGroup = WhackAFruitCanvasGroup.GetComponent<CanvasGroup> ();
		// Starts fully transparent; Update only fades it in after WhackAFruitStartScreen sets
		// showWhackAFruitCanvas.
		whackAFruitCanvasGroup.alpha = 0;
		startText = StartText.GetComponent<Text> ();
		startTimerText = StartTimerText.GetComponent<Text> ();
		gameTimerText = GameTimerText.GetComponent<Text> ();
		winningsText = WinningsText.GetComponent<Text> ();
		endGameText = EndGameText.GetComponent<Text> ();
	}




	public void WhackAFruitStartScreen(){
		gameController.ShowWhackAFruitCanvas ();
		showWhackAFruitCanvas = true;
		GameControllerScript.gameState = "WhackAFruitStartScreen";
		fruitsWhacked = 0;
		whackAFruitWinnings = 0;
		startText.text = "START IN";
		startTimerText.text = "";
		endGameText.text = "";
		winningsText.text = "";
		timeToCountDownFrom = 3f;
		SoundEffectsHelper.Instance.TimerBeepSound ();

		oneSecondsRemainingBool = false;
		twoSecondsRemainingBool = false;

		// gameTime only advances while gameStarted is true, so zeroing it here makes the spawn
		// schedule count from the start of the round; StartWhackAFruitGame does not reset it.
		gameTime = 0;
		StartTimer ();
	}

	public void StartWhackAFruitGame(){
		GameControllerScript.gameState = "WhackAFruitGame";
		gameStarted = true;
		startText.text = "";
		startTimerText.text = "";
		endGameText.text = "";
		timeToCountDownFrom = 30f;
		// Clearing every flag lets a new round replay the whole spawn schedule.
		for (int i = 0; i < 30; i++) {
			fruitPopped [i] = 0;
		}
		// Needs at least four blocking sprites; the same four are deactivated when the round ends.
		for (int i = 0; i < 4; i++) {
			blockingSpriteObject [i].Activate ();
		}
		StartTimer ();
	}

	public void EndWhackAFruitGame(){
		SoundEffectsHelper.Instance.EndGameGongSound ();
		gameTimerText.text = "0.0";
		gameStarted = false;
		endGameTimer = 0;
		endGameText.text = "";
		endGameState = 0;
		// The schedule spawns 46 fruit in all, so 40 or more whacks sets the bigWinner
		// achievement.
		if (fruitsWhacked > 39) {
			achievementObject.bigWinner = true;
		}
		for (int i = 0; i < 4; i++) {
			blockingSpriteObject [i].DeActivate ();
		}
		// Set last; from the next frame Update's results block keys on this state and counts up
		// from endGameState 0.
		GameControllerScript.gameState = "WhackAFruitGameEnd";
	}

	void Update(){
		if (gameStarted == true) {
			gameTime += Time.deltaTime;
			// Each check fires on the first frame gameTime passes its mark, clears the holes and
			// pops one to four fruit. Marks fall every second from 1 to 28, plus a final burst of
			// four at 28.7, all inside the 30-second round; for example, three pop at 10 s and
			// four at 16 s.
			if (gameTime > 1f && fruitPopped [0] == 0) {
				fruitPopped [0] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 2f && fruitPopped [1] == 0) {
				fruitPopped [1] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 3f && fruitPopped [2] == 0) {
				fruitPopped [2] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 4f && fruitPopped [3] == 0) {
				fruitPopped [3] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 5f && fruitPopped [4] == 0) {
				fruitPopped [4] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 6f && fruitPopped [5] == 0) {
				fruitPopped [5] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 7f && fruitPopped [6] == 0) {
				fruitPopped [6] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 8f && fruitPopped [7] == 0) {
				fruitPopped [7] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 9f && fruitPopped [8] == 0) {
				fruitPopped [8] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 10f && fruitPopped [9] == 0) {
				fruitPopped [9] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 11f && fruitPopped [10] == 0) {
				fruitPopped [10] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 12f && fruitPopped [11] == 0) {
				fruitPopped [11] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 13f && fruitPopped [12] == 0) {
				fruitPopped [12] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 14f && fruitPopped [13] == 0) {
				fruitPopped [13] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 15f && fruitPopped [14] == 0) {
				fruitPopped [14] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 16f && fruitPopped [15] == 0) {
				fruitPopped [15] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 17f && fruitPopped [16] == 0) {
				fruitPopped [16] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 18f && fruitPopped [17] == 0) {
				fruitPopped [17] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 19f && fruitPopped [18] == 0) {
				fruitPopped [18] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 20f && fruitPopped [19] == 0) {
				fruitPopped [19] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 21f && fruitPopped [20] == 0) {
				fruitPopped [20] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 22f && fruitPopped [21] == 0) {
				fruitPopped [21] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 23f && fruitPopped [22] == 0) {
				fruitPopped [22] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 24f && fruitPopped [23] == 0) {
				fruitPopped [23] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 25f && fruitPopped [24] == 0) {
				fruitPopped [24] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 26f && fruitPopped [25] == 0) {
				fruitPopped [25] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
			}
			if (gameTime > 27f && fruitPopped [26] == 0) {
				fruitPopped [26] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 28f && fruitPopped [27] == 0) {
				fruitPopped [27] = 1;
				ResetHolesInUse ();
				PopAFruit ();
			}
			if (gameTime > 28.7 && fruitPopped [28] == 0) {
				fruitPopped [28] = 1;
				ResetHolesInUse ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
				PopAFruit ();
			}
		}


		if (showWhackAFruitCanvas == true) {
			// Multiplying by 20 makes fadeTimer pass 1 about every 0.05 s, so five steps of 0.2
			// fade the canvas in over roughly 0.25 s.
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1f) {
				fadeTimer = 0;
				whackAFruitCanvasGroup.alpha += 0.2f;
				if (whackAFruitCanvasGroup.alpha >= 1f) {
					showWhackAFruitCanvas = false;
				}
			}
		}

		if (hideWhackAFruitCanvas == true) {
			fadeTimer += Time.deltaTime * 20;
			if (fadeTimer > 1f) {
				fadeTimer = 0;
				// Steps of 0.1 need ten passes, so the fade-out takes about twice as long as the
				// fade-in, near 0.5 s.
				whackAFruitCanvasGroup.alpha -= 0.1f;
				if (whackAFruitCanvasGroup.alpha <= 0f) {
					hideWhackAFruitCanvas = false;
				}
			}
		}

		if (GameControllerScript.gameState == "WhackAFruitGameEnd") {
			
			endGameTimer += Time.deltaTime;
			// Every 0.8 s the stage advances: stages 1 to 4 build the results text with a nudge
			// sound each, stage 5 is a pause and stage 6 starts the fade-out.
			if (endGameTimer > 0.8) {
				endGameTimer = 0;
				endGameState += 1;
				if (endGameState == 1) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "FRUITS WHACKED:";
				}
				if (endGameState == 2) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "FRUITS WHACKED:" + '\n' + fruitsWhacked;
				}
				if (endGameState == 3) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					endGameText.text = "FRUITS WHACKED:" + '\n' + fruitsWhacked + '\n' + "=";
				}
				if (endGameState == 4) {
					SoundEffectsHelper.Instance.AddNudgeSound ();
					// Example: 12 fruit shows the four lines "FRUITS WHACKED:", "12", "=" and "12
					// NUDGES".
					endGameText.text = "FRUITS WHACKED:" + '\n' + fruitsWhacked + '\n' + "=" + '\n' + fruitsWhacked + " NUDGES";
				}
				if (endGameState == 5) {
				}
				if (endGameState == 6) {
					hideWhackAFruitCanvas = true;
				}
				// Stage 7 runs once, because endGameState goes on to 8 and later and no later
				// stage matches. TrailToIdle moves the state on to idle or game over; hits go to
				// "Nudges" instead.
				if (endGameState == 7) {
					trailController.TrailToIdle ();
					gameController.HideWhackAFruitCanvas ();
					if (fruitsWhacked > 0) {
						reelController.nudgesFromFeature = true;
						SoundEffectsHelper.Instance.StopFeatureMusic ();
						SoundEffectsHelper.Instance.PlayNudgesMusic ();
						// Each whacked fruit becomes one nudge; the cast drops any fraction of the
						// float.
						GameControllerScript.nudges = (int)fruitsWhacked;
						reelController.autoNudgeButtonText.text = "AUTO\nNUDGE";
						GameControllerScript.gameState = "Nudges";
						reelController.CheckBestWin ();
					}

					else {
					}
				}
			}
		}
			

		if (isRunning) {
			// On the first running frame nothing is subtracted, because _timeLastUpdate may still
			// hold the time from an earlier countdown.
			if (wasRunningLastUpdate) {
				var elapsedTime = Time.time - _timeLastUpdate;
				timeToCountDownFrom -= elapsedTime;
			}

			var remainingTime = System.TimeSpan.FromSeconds (timeToCountDownFrom);
			// Only the whole-seconds part and the tenths digit are shown: 2.34 s gives Seconds 2
			// and Milliseconds 340, so "2.3".
			timeRemainingString = string.Format ("{0:D1}.{1:D0}", remainingTime.Seconds, remainingTime.Milliseconds / 100);
			_timeLastUpdate = Time.time;
			wasRunningLastUpdate = true;
			if (GameControllerScript.gameState == "WhackAFruitStartScreen") {
				gameTimerText.text = "";
				startTimerText.text = timeRemainingString;
				// "2.0" matches while the remaining time is between 2.0 and 2.1 s; the flag keeps
				// the beep from repeating over several frames in that window.
				if (timeRemainingString == "2.0" && twoSecondsRemainingBool == false) {
					twoSecondsRemainingBool = true;
					SoundEffectsHelper.Instance.TimerBeepSound ();
				}
				if (timeRemainingString == "1.0" && oneSecondsRemainingBool == false) {
					oneSecondsRemainingBool = true;
					SoundEffectsHelper.Instance.TimerBeepSound ();
				}
			}
			if (GameControllerScript.gameState == "WhackAFruitGame") {
				startTimerText.text = "";
				gameTimerText.text = timeRemainingString;
			}
			// Stops just under a tenth: 0.12 s shows "0.1", then 0.08 s falls below 0.099 and ends
			// the countdown.
			if (timeToCountDownFrom < 0.099) {
				timeToCountDownFrom = 0;
				isRunning = false;
				timeRemainingString = "0.0";
				if (GameControllerScript.gameState == "WhackAFruitStartScreen") {
					SoundEffectsHelper.Instance.WhackAFruitMusic ();
					// StartWhackAFruitGame sets isRunning back to true in this same frame while
					// wasRunningLastUpdate stays true, so the 30-second round counts on from the
					// next frame without a gap.
					StartWhackAFruitGame ();
				}
				else if (GameControllerScript.gameState == "WhackAFruitGame") {
					EndWhackAFruitGame ();
				}
			}
		} 

		else {
			// Clearing this makes the next countdown skip one subtraction, so time spent stopped
			// is never taken off it.
			wasRunningLastUpdate = false;
			return;
		}
	}

	public void StartTimer() {
		isRunning = true;
	}
		

	public void PopAFruit(){
		// Creates a new copy of fruitPrefab; nothing in this method places it or records it.
		Instantiate (fruitPrefab);
	}
		
	private void ResetHolesInUse() {
		for (int i = 0; i < 6; i++) {
			holeInUse [i] = 0;
		}
	}
}
