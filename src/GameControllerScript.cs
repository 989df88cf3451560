/*
 * Keeps the game's shared state in static fields that other scripts read and change directly, and
 * turns the scene's canvases on and off through show and hide methods. Start caches the Text and
 * Canvas component of each assigned object and puts the game on the start screen with no mode
 * chosen. It enables the reel canvas and only then loads the save, so saved bank and plays replace
 * the zero defaults. Update runs the jackpot timers while the state is JackpotAnim and writes bank
 * and plays to their texts every frame. SaveGame and LoadGame write and read a GameData object
 * with BinaryFormatter, in a file under Application.persistentDataPath.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the game's shared state, shows and hides its canvases, shows the bank and plays, and
/// loads and saves the game.
/// </summary>
public class GameControllerScript : MonoBehaviour {

	//STATE
	public static string gameState;
	public static string previousGameState;
	/// <summary>
	/// Names the view in front: Reel, WhackAFruit, FruitSplat or PoundGrabber. Only the reel and
	/// mini-game show and hide methods change it; the other canvases leave it as it is.
	/// </summary>
	public static string currentCanvas;
	/// <summary>
	/// Stays 0 until a mode button is used, then becomes 1 for challenge or 2 for unlimited, the
	/// values SetGameMode receives.
	/// </summary>
	public static int gameModeInt;
	//BANK AND PLAYS
	public static float bank;
	public static float highScore;
	public static int plays;
	public static int nudges;
	public static int gamesPlayed;
	public static int totalSpins;
	public static int totalJackpots;
	//TRAILS
	public static int trail1, trail2, trail3, trailPosition, steps;
	public static bool featureTrailStarted;
	//REPEATS
	public static bool cashRepeat, jackpotRepeat, winSeriesRepeat, shockwaveRepeat, thunderstormRepeat;
	public static float cashRepeatValue;
	//JACKPOT
	public static float jackpotTimer;
	public static float jackpotAnimTimer;
	//SAVED
	public int featureBoardDifficulty = 1;
	public float showAdCounter;
	private int appOpens;
	private int shownFBShareHelp;
	//TEXTS
	public GameObject BankText;
	private Text bankText;
	public GameObject PlaysText;
	private Text playsText;
	//CANVASES
	public GameObject ReelCanvas;
	private Canvas reelCanvas;
	public GameObject AddPlaysCanvas;
	private Canvas addPlaysCanvas;
	public GameObject CreditsCanvas;
	private Canvas creditsCanvas;
	public GameObject InstructionsCanvas;
	private Canvas instructionsCanvas;
	public GameObject WinTableCanvas;
	private Canvas winTableCanvas;
	public GameObject GameOverChallengeCanvas;
	private Canvas gameOverChallengeCanvas;
	public GameObject GameOverUnlimitedCanvas;
	private Canvas gameOverUnlimitedCanvas;
	public GameObject FBShareHelpCanvas;
	private Canvas fbShareHelpCanvas;
	public GameObject MoneyPickerFeatureCanvas;
	private Canvas moneyPickerFeatureCanvas;
	public GameObject CoffinFeatureCanvas;
	private Canvas coffinFeatureCanvas;
	public GameObject WhackAFruitCanvas;
	private Canvas whackAFruitCanvas;
	public GameObject FruitSplatCanvas;
	private Canvas fruitSplatCanvas;
	public GameObject FruitSplatStartCanvas;
	private Canvas fruitSplatStartCanvas;
	public GameObject PoundGrabberCanvas;
	private Canvas poundGrabberCanvas;

	/// <summary>
	/// Each GameObject field must be assigned and must carry a Text or Canvas. A null field throws
	/// here, and a missing component leaves its cache null, so the first show, hide or Update that
	/// uses it throws NullReferenceException.
	/// </summary>
	void Start () {
		bankText = BankText.GetComponent<Text> ();
		playsText = PlaysText.GetComponent<Text> ();
		reelCanvas = ReelCanvas.GetComponent<Canvas> ();
		addPlaysCanvas = AddPlaysCanvas.GetComponent<Canvas> ();
		creditsCanvas = CreditsCanvas.GetComponent<Canvas> ();
		instructionsCanvas = InstructionsCanvas.GetComponent<Canvas> ();
		winTableCanvas = WinTableCanvas.GetComponent<Canvas> ();
		gameOverChallengeCanvas = GameOverChallengeCanvas.GetComponent<Canvas> ();
		gameOverUnlimitedCanvas = GameOverUnlimitedCanvas.GetComponent<Canvas> ();
		fbShareHelpCanvas = FBShareHelpCanvas.GetComponent<Canvas> ();
		moneyPickerFeatureCanvas = MoneyPickerFeatureCanvas.GetComponent<Canvas> ();
		coffinFeatureCanvas = CoffinFeatureCanvas.GetComponent<Canvas> ();
		whackAFruitCanvas = WhackAFruitCanvas.GetComponent<Canvas> ();
		fruitSplatCanvas = FruitSplatCanvas.GetComponent<Canvas> ();
		fruitSplatStartCanvas = FruitSplatStartCanvas.GetComponent<Canvas> ();
		poundGrabberCanvas = PoundGrabberCanvas.GetComponent<Canvas> ();

		// Set on every start and never saved, so a relaunch always begins on the start screen with
		// no mode chosen.
		gameState = "StartScreen";
		gameModeInt = 0;
		ShowReelCanvas ();
		// Runs after the defaults above, so values from the save file take their place.
		LoadGame ();
	}

	void Update () {
		// The jackpot pays after 12 s; the anim timer wraps to exactly 0 every half second, which
		// moves the chase lights, and flashes the lamps on either side of 0.25.
		if (gameState == "JackpotAnim") {
			jackpotTimer += Time.deltaTime;
			jackpotAnimTimer += Time.deltaTime;
			if (jackpotAnimTimer >= 0.5f) {
				// Set to 0 rather than reduced by 0.5, so any overshoot past 0.5 in the last frame
				// is dropped.
				jackpotAnimTimer = 0;
			}
		} else {
			// Leaving JackpotAnim zeroes both timers, so the next jackpot always starts counting
			// from 0.
			jackpotTimer = 0;
			jackpotAnimTimer = 0;
		}
		// Rewritten every frame, so code that changes bank or plays needs no text update. F2
		// rounds to two places, so a bank of 3.456 shows as £3.46.
		bankText.text = "£" + bank.ToString("F2");
		playsText.text = plays.ToString();
	}

	//The mode buttons: 1 challenge, 2 unlimited
	public void SetGameMode(int mode) {
		// Any other state, such as during play, ignores the call and keeps the current mode.
		if (gameState == "StartScreen" || gameState == "GameOver") {
			gameModeInt = mode;
		}
	}

	//SAVE AND LOAD
	public void SaveGame() {
		BinaryFormatter bf = new BinaryFormatter();
		// File.Create replaces any earlier save each time.
		FileStream file = File.Create(Path.Combine(Application.persistentDataPath, "gamedata.dat"));
		GameData data = new GameData();
		data.appOpens = appOpens;
		data.showAdCounter = showAdCounter;
		data.plays = plays;
		data.bank = bank;
		data.totalSpins = totalSpins;
		data.totalJackpots = totalJackpots;
		// Only 0 or 1 is stored, so a volume between them comes back as full volume after
		// LoadGame.
		data.sounds = AudioListener.volume == 0 ? 0 : 1;
		data.shownFBShareHelp = shownFBShareHelp;
		data.featureBoardDifficulty = featureBoardDifficulty;
		bf.Serialize(file, data);
		file.Close();
	}

	public void LoadGame() {
		// Without a save file the fields keep their current values. A file that fails to
		// deserialize throws out of this method before appOpens is counted.
		if (File.Exists(Path.Combine(Application.persistentDataPath, "gamedata.dat"))) {
			BinaryFormatter bf = new BinaryFormatter();
			using (FileStream file = File.Open(Path.Combine(Application.persistentDataPath, "gamedata.dat"), FileMode.Open)) {
				GameData data = (GameData)bf.Deserialize(file);
				appOpens = data.appOpens;
				showAdCounter = data.showAdCounter;
				plays = data.plays;
				bank = data.bank;
				totalSpins = data.totalSpins;
				totalJackpots = data.totalJackpots;
				AudioListener.volume = data.sounds;
				shownFBShareHelp = data.shownFBShareHelp;
				featureBoardDifficulty = data.featureBoardDifficulty;
			}
		}
		// Counted in memory on every load, first launch included; it reaches the file only when
		// SaveGame runs.
		appOpens++;
	}

	public void GAsendThunderstorm() {
		// No analytics service is in the project, so the event is only logged.
		Debug.Log("Event: Thunderstorm feature started");
	}

	//CANVASES
	public void ShowReelCanvas() {
		// Enables the reel canvas without disabling any other one.
		reelCanvas.enabled = true;
		currentCanvas = "Reel";
	}

	public void ShowAddPlays() {
		addPlaysCanvas.enabled = true;
	}

	public void HideAddPlays() {
		addPlaysCanvas.enabled = false;
	}

	public void HideCredits() {
		creditsCanvas.enabled = false;
	}

	public void HideInstructions() {
		instructionsCanvas.enabled = false;
	}

	public void HideWinTable() {
		winTableCanvas.enabled = false;
	}

	public void ShowGameOverChallenge() {
		gameOverChallengeCanvas.enabled = true;
	}

	public void HideGameOverChallenge() {
		gameOverChallengeCanvas.enabled = false;
	}

	public void ShowGameOverUnlimited() {
		gameOverUnlimitedCanvas.enabled = true;
	}

	public void HideGameOverUnlimited() {
		gameOverUnlimitedCanvas.enabled = false;
	}

	public void HideFBShareHelpCanvas() {
		fbShareHelpCanvas.enabled = false;
	}

	//the canvas behind the nudge bar for the money picker and open coffins features
	public void ShowMoneyPickerFeatureCanvas() {
		moneyPickerFeatureCanvas.enabled = true;
	}

	public void HideMoneyPickerFeatureCanvas() {
		moneyPickerFeatureCanvas.enabled = false;
	}

	public void ShowCoffinFeatureCanvas() {
		coffinFeatureCanvas.enabled = true;
	}

	//the mini games
	public void ShowWhackAFruitCanvas() {
		whackAFruitCanvas.enabled = true;
		currentCanvas = "WhackAFruit";
	}

	/// <summary>
	/// Hiding a mini-game canvas always sets the view back to Reel, whichever view was current.
	/// </summary>
	public void HideWhackAFruitCanvas() {
		whackAFruitCanvas.enabled = false;
		currentCanvas = "Reel";
	}

	public void ShowFruitSplatCanvas() {
		fruitSplatCanvas.enabled = true;
		currentCanvas = "FruitSplat";
	}

	public void HideFruitSplatCanvas() {
		fruitSplatCanvas.enabled = false;
		currentCanvas = "Reel";
	}

	public void ShowFruitSplatStartCanvas() {
		fruitSplatStartCanvas.enabled = true;
	}

	public void HideFruitSplatStartCanvas() {
		fruitSplatStartCanvas.enabled = false;
	}

	public void ShowPoundGabberCanvas() {
		poundGrabberCanvas.enabled = true;
		currentCanvas = "PoundGrabber";
	}

	public void HidePoundGabberCanvas() {
		poundGrabberCanvas.enabled = false;
		currentCanvas = "Reel";
	}
}
