/*
 * Holds the shared state of a three-reel fruit machine controller and, in Start, turns the
 * GameObjects wired in the Unity inspector into the Image, Text, Button, SpriteRenderer, Canvas
 * and Camera components the class works with. Most inspector fields come in pairs, a public
 * GameObject and a private component cached from it, so Start must have run before any code uses
 * the private half. Start also sets the opening look: reel sprites white, most buttons and nudge
 * images dark red, highlights and trail-held text given a zero-alpha color. Its fixed-bound loops
 * require each inspector array to hold at least as many entries as the bound, or indexing throws.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public partial class ReelControllerScript : MonoBehaviour {

	
	//VARIABLES
	//ReelRoulette
	private float   reelRouletteSpinnerTimerMax = 0.05f;
	/// <summary>
	/// Flash and roulette timers are plain floats with no initializer, so they start at 0.
	/// </summary>
	private float flashTrailForHoldTimer;
	private bool flashTrailForHold;
	private int checkTrailForHoldTempTrail;
	private float autoNudgeFlashTimer;
	private int reelRoulettePos;
	private float reelRouletteSpinTimer;
	private int reelRouletteSpinnerSpins;
	//StreakButton
	public GameObject StreakButton;
	private Button streakButton;
	//AutoNudgeButton
	public GameObject AutoNudgeButtonText;
	/// <summary>
	/// Although public, this is reassigned by GetComponent in Start, so a reference set in the
	/// inspector is replaced at startup; startButtonText and lcdText behave the same way.
	/// </summary>
	public Text autoNudgeButtonText;
	public int winSpins;
	public GameObject CashFlashText1;
	private Text cashFlashText1;
	public GameObject CashFlashText2;
	private Text cashFlashText2;
	public GameObject CashFlashText3;
	private Text cashFlashText3;
	public bool nudgesFromFeature;
	private int randomNumber;
	//ReelOutline
	public GameObject ReelOutline;
	private UnityEngine.UI.Image reelOutline;
	public GameObject HiLoOutline;
	private UnityEngine.UI.Image hiloOutline;
	//COLORS
	private Color blueDark = new Color(0f,0f,1f);
	private Color blueLight = new Color(0f,0.7f,1f);
	private Color skyBlue = new Color(0f,1f,1f);
	/// <summary>
	/// Despite its name, this has red 0.8 and blue 1 with no green, which renders as violet; Start
	/// gives it to the add-plays and options buttons.
	/// </summary>
	private Color redDarkish = new Color(0.8f, 0f , 1f);
	private Color redLight = new Color(1f,0,0f);
	private Color redDark = new Color(0.6f, 0f , 0f);
	private Color black = new Color(0,0,0);
	/// <summary>
	/// Alpha is 0, so anything given this color is invisible while keeping white RGB; Start applies
	/// it to the nine reel highlights and the trail-held text so they begin hidden.
	/// </summary>
	private Color alphaFull = new Color(1,1,1,0);
	private Color white = new Color(1,1,1,1);
	private Color dark = new Color(0.2f,0.2f,0.2f, 1);
	private Color purpleLight = new Color(1f,0.7f,1f);
	private Color purpleDark = new Color(1f,0f,1f);
	private Color yellow = new Color(1f,1f,0f);
	//bonuses
	private string[] bonusArray = new string[] {
		"TRAIL BOOST", "DOUBLE TRAIL", "NUMBERS IN VIEW", "SKILL CHANCE", "RESPIN","STEPPER"
	};
	//hilo
	public bool goingRed;
	private float bonusStopPauseTimer;
	private bool flashBonus1Fruits,flashBonus2Fruits;
	private int stepperSteps;
	private float bigShotStartTimer;
	public bool exchangeActive;
	/// <summary>
	/// Starting value for the hi/lo number before any gamble has happened.
	/// </summary>
	private int hiLoNumber = 6;
	private int spinLengthHiLo = 35;
	private bool gambleHi = true;
	private bool nudgingUpAndDown;
	//fruit icons to switch out for bonuses
	public GameObject Cherry1;
	private Image cherry1;
	public GameObject Cherry2;
	private Image cherry2;
	public GameObject Cherry3;
	private Image cherry3;
	public GameObject Lemon1;
	private Image lemon1;
	public GameObject Lemon2;
	private Image lemon2;
	public GameObject Lemon3;
	private Image lemon3;
	public GameObject Orange1;
	private Image orange1;
	public GameObject Orange2;
	private Image orange2;
	public GameObject Orange3;
	private Image orange3;
	public GameObject Plum1;
	private Image plum1;
	public GameObject Plum2;
	private Image plum2;
	public GameObject Plum3;
	private Image plum3;
	public GameObject WaterMelon1;
	private Image waterMelon1;
	public GameObject WaterMelon2;
	private Image waterMelon2;
	public GameObject WaterMelon3;
	private Image waterMelon3;
	public GameObject Bell1;
	private Image bell1;
	public GameObject Bell2;
	private Image bell2;
	public GameObject Bell3;
	private Image bell3;
	public GameObject Seven1;
	private Image seven1;
	public GameObject Seven2;
	private Image seven2;
	public GameObject Seven3;
	private Image seven3;
	public GameObject Clover1;
	private Image clover1;
	public GameObject Clover2;
	private Image clover2;
	public GameObject Clover3;
	private Image clover3;
	public GameObject Bar1;
	private Image bar1;
	public GameObject Bar2;
	private Image bar2;
	public GameObject Bar3;
	private Image bar3;
	public GameObject Diamond1;
	private Image diamond1;
	public GameObject Diamond2;
	private Image diamond2;
	public GameObject Diamond3;
	private Image diamond3;
	/// <summary>
	/// Both default to 0; only the hi/lo spin state introduced above uses them.
	/// </summary>
	private int  previousHiLoNumber, currentSpinHiLo ;
	public GameObject HiLoText;
	private Text hiloText;
	//buttons
	public UnityAdsScript unityAdsObject;
	public GameObject AddPlaysButton;
	private Button addPlaysButton;
	public GameObject OptionsButton;
	private Button optionsButton;
	public GameObject AddPlaysText;
	private Text addPlaysText;
	public GameObject RateMyAppCanvas;
	/// <summary>
	/// No access modifier, so this is private like the other cached components and is filled from
	/// RateMyAppCanvas in Start.
	/// </summary>
	Canvas rateMyAppCanvas;
	//scripts
	public TrailControllerScript trailController;
	public GameControllerScript gameController;
	public AchievementsScript achievementObject;
	//FLASH
	private float flashTimer;
	/// <summary>
	/// Public fields with initializers are serialized by Unity, so a value saved in the inspector
	/// for this component overrides the default written here; the same applies to spinSpeed and the
	/// winValue fields.
	/// </summary>
	public float flashTimerMax = 1f;
	public float fastFlashTimer;
	private float slowFlashTimerMax = 2f;
	private float slowFlashTimer;
	/// <summary>
	/// Two fixed offsets, 650 units down and 2000 units up on the y axis, with x left at 0.
	/// </summary>
	private Vector2 belowReel = new Vector2(0f, -650f);
	private Vector2 aboveReel = new Vector2(0f, 2000f);
	public GUIStyle style;
		//SPINNING VARS
		public int spinSpeed = 50;
		/// <summary>
		/// The three spin lengths rise by 20 from reel to reel, so reel 1 has the smallest value
		/// and reel 3 the largest.
		/// </summary>
		private float spinLength1 = 50f;
		private float spinLength2 = 70f;
		private float spinLength3 = 90f;
		private float nudgeLength = 10f;
		private float reel1Position, reel2Position, reel3Position;
		private int tempReel1Pos,tempReel2Pos,tempReel3Pos,
					reel1NIV, reel2NIV, reel3NIV,
					reel1NIVAbove, reel2NIVAbove, reel3NIVAbove,
						reel1NIVBelow,reel2NIVBelow,reel3NIVBelow;


		//reel arrays and fruit-state arrays
		public GameObject[] reel1;
		/// <summary>
		/// Filled in Start from reel1 one-to-one, index i taking the SpriteRenderer of reel1[i];
		/// the reel2 and reel3 arrays follow the same pattern.
		/// </summary>
		private SpriteRenderer[] reel1Fruits;
		public GameObject[] reel2;
		private SpriteRenderer[] reel2Fruits;
		public GameObject[] reel3;
		private SpriteRenderer[] reel3Fruits;
		
		//is the reel moving
		public bool reelsSpinning;
		//how long it takes to spin
		private float currentSpin1,currentSpin2,currentSpin3;
		
		//is the reel held bool
		public bool hold1,hold2,hold3;
		
		/// <summary>
		/// Defaults to 0 and is not set in Start.
		/// </summary>
		private int holding;

	//BUTTONS BUTTONS BUTTONS
	public GameObject AutoNudgeButton;
	private Button autoNudgeButton;
	public GameObject StartButton;
	private Button startButton;
	public GameObject Hold1Button;
	private Button hold1Button;
	public GameObject LoseText;
	private Text loseText;
	public GameObject Hold1ButtonText;
	private Text hold1ButtonText;
	public GameObject Hold2Button;
	private Button hold2Button;
	public GameObject Hold2ButtonText;
	private Text hold2ButtonText;
	public GameObject Hold3Button;
	private Button hold3Button;
	public GameObject Hold3ButtonText;
	private Text hold3ButtonText;
	public GameObject CollectButton;
	private Button collectButton;
	public GameObject HiButton;
	private Button hiButton;
	public GameObject LoButton;
	private Button loButton;
	public GameObject CollectButtonText;
	private Text collectButtonText;
	public GameObject StartButtonText;
	public Text startButtonText;

	//IMAGES
	public GameObject NudgesTitleImage;
	private UnityEngine.UI.Image nudgesTitleImage;
	public GameObject[] NudgesImage;
	private UnityEngine.UI.Image[] nudgesImage;
	/// <summary>
	/// Trail-held text starts transparent because Start assigns alphaFull to it.
	/// </summary>
	public GameObject TrailHeldText;
	private Text trailHeldText;
	public GameObject GameOverBankText;
	private Text gameOverBankText;
	public GameObject GameOverHighScoreText;
	private Text gameOverHighScoreText;

	private int reel1End, reel2End, reel3End; //lock reel here
	public GameObject LCDText;
	public Text lcdText;
		//BONUSES BONUSES BONUSES
		private int bonusType;
		private bool bonus1, bonus2, bonus3;
		private float stepperTimer;
		private bool stepperRun;
		//spin a win vars
	private int spinAWinAmount, spinAWinReelPos;
	private bool spinAWinStarted;
	private float spinAWinTimer;
	private int spinAWinReel1Pos,spinAWinReel2Pos,spinAWinReel3Pos;

	//pick a win
	private int pickAWinAmount;
	private int pickAWinReelPos;
//Cash flash vars
	private float cashFlashTimer;
	private int totalCashFlash;
	/// <summary>
	/// The three cash-flash values start at 1, 2 and 3 respectively.
	/// </summary>
	private int cashFlash1 = 1;
	private int cashFlash2 = 2;
	private int cashFlash3 = 3;

	//reel highlight vars
	public GameObject[] ReelHighlight;
	/// <summary>
	/// Sized to 9 in Start, so ReelHighlight must supply at least nine objects.
	/// </summary>
	private UnityEngine.UI.Image[] reelHighlight;
	private int reelHighlightValue;
	private float reelHighlightTimer;

	//stoppa fruit check
	private int stoppaFruitCheck, stoppaPos0, stoppaPos1, stoppaPos2, stoppaPos3,stoppaPos4,stoppaPos5,stoppaPos6,stoppaPos7, stoppaPos8;
	private float stoppaFruitCashWin;

	//super hold vars
	public GameObject[] FeatureTrail;
	private UnityEngine.UI.Image[] featureTrail;
	private float superHoldTimer;
	private bool superHoldHold1,superHoldHold2,superHoldHold3;
	/// <summary>
	/// These super-hold defaults are written again in Start along with a zeroed timer and cleared
	/// hold and pause flags.
	/// </summary>
	private int superHoldPos1 = 1;
	private int superHoldPos2 = 1;
	private int superHoldPos3 = 1;
	private bool superHoldNudgeDown1 = true;
	private bool superHoldNudgeDown2 = true;
	private bool superHoldNudgeDown3 = true;
	private bool superHoldPauseBool;
	//repeat Check
	public bool reelSkillStarted = true;
	private bool repeatYes = true;
	private float reelSkillTimer;
	private int winSeriesAmount;
	private int winSeriesReel1Pos, winSeriesReel2Pos,winSeriesReel3Pos;
	private float winSeriesWinnings, winSeriesToAddWinnings;
	
	private float repeatTimer;
	//auto-nudge vars
	private int maxNudges = 5;
	private float addNudgeTimer;
	private int nudgesToAdd;
	private bool firstNudgeToAdd;
	public float bestAutoNudge;
	private int nudgesto10_1,nudgesto10_2,nudgesto10_3,nudgesTotalToTarget;
	private int autoNudgeAmount;
	private bool autoNudge1Bool,autoNudge2Bool,autoNudge3Bool;
	private bool autoNudgingDown1 = true;
	private bool autoNudgingDown2 = true;
	private bool autoNudgingDown3 = true;


//auto-nudge 5/10 logic
	private int nudgesToWin_1,nudgesToWin_2,nudgesToWin_3,
		nudgesDownToWin_1,nudgesDownToWin_2,nudgesDownToWin_3,
	nudgesUpToWin_1,nudgesUpToWin_2,nudgesUpToWin_3,
	nudgesToWin_1_2,nudgesToWin_2_2,nudgesToWin_3_2,
	nudgesToWin_1_3,nudgesToWin_2_3,nudgesToWin_3_3,
	nudgesToWin_1_4,nudgesToWin_2_4,nudgesToWin_3_4;

	//tempreel pos
	private int tempReel1PosBestWin, tempReel2PosBestWin,tempReel3PosBestWin;
	//BANKBANKBANKBANKBANKBANKBANKBANKBANKBANK
	private float lcdFlashTimer;
	private float bonusStartTimer;
	public int addToTrail1;
	private int addToTrail2;
	private int addToTrail3;
	private float addingToTrailTimer;
	private bool checkedForBonus;
	public float addToBank;
	private bool nudgingDown = true;
	private float addToBankTimer;
	private float addToBankStartTimer;
	private float bigShotTimer;
	private int randomNudges;
	private bool hadNudges;
	private bool justHadNudges;
	private float addToBankSpeed = 1f;
	public int trailHeld;
	private int trailHeldRandom;
	private bool checkedForTrailHeld;
	private bool trailHeldFlashBool;
	private float trailHeldFlashTimer;
	private float trailHeldFlashTimer2;
	private float trailHeldFlashLength = 1f;
	/// <summary>
	/// The maximum of 11 equals the number of feature-trail images Start resolves.
	/// </summary>
	private int trail1temp = 1;
	private int trail1tempMax = 11;
	private int featureText = 1;
	private bool isRespin;
	private int autoWinAfterNudgesValue;
	public bool autoWinAfterNudgesBool;
	private int autoWinReel1Pos, autoWinReel2Pos, autoWinReel3Pos;
	private int autoWinType;
	private float trailAnimTimer;
	private float trailAnimStartTimer;
	private bool bigShotCountingUp = true;
	public int bigShotCounter = 1;
	private float featureStartTimer;
	private int addingPlaysCount = 10;
	private float addingPlaysTimer;
	private float idleStartTimer;
	private bool canStart = true;
	private bool flashIconReel1bool, flashIconReel2bool, flashIconReel3bool;
	private float flashReel1Timer, flashReel2Timer, flashReel3Timer;
	private float flashReel1Timer2, flashReel2Timer2, flashReel3Timer2;
	public GameObject[] Reel1Icon;
	private SpriteRenderer[] reel1Icon;
	public GameObject[] Reel2Icon;
	private SpriteRenderer[] reel2Icon;
	public GameObject[] Reel3Icon;
	private SpriteRenderer[] reel3Icon;
	private float flashReelTimerLength = 0.6f;
	/// <summary>
	/// Both nudge type values start at 1.
	/// </summary>
	private int nudgeType = 1, nudgeTypeRandom = 1;
	private float randomNudgesTimer = 2f;
	private int holdingRandom,  holdsInARow, holdingValue1, holdingValue2, holdingValue3;
	private int spinsWithoutFeature;
	private bool flashAddMorePlaysBool;
	private float addMorePlaysTimer;
	//SCOREBOAR
	private bool jackpotWonBool;
	public bool eruptionWonBool;
	private int spinLength1Random ;
	private int spinLength2Random;
	private int spinLength3Random;
	private int autoWinSpinLength;

	private Vector2 nudgePos1, nudgePos2, nudgePos3;
	/// <summary>
	/// Each array has 26 slots, one per symbol, matching the 26 sprites per reel that Start loads.
	/// </summary>
	private float[] nudgeOrigPos1 = new float[26];
	private float[] nudgeOrigPos2 = new float[26];
	private float[] nudgeOrigPos3 = new float[26];
	private float nudgeRate = 10f;
	private bool bounceReel1bool, bounceReel2bool, bounceReel3bool,bounceReel1Up = true,bounceReel2Up = true,bounceReel3Up = true ;
	/// <summary>
	/// The up and down limits are symmetric, +20 and -20.
	/// </summary>
	private float bounceReel1Timer, bounceReel2Timer, bounceReel3Timer, bounceUpMax = 20f, bounceDownMax = -20f;
	private int bounceStrength = 10,bounceAmount = 2 ;	//how many bounces it has left
	private int bounces1, bounces2, bounces3;
	private int bounceUpDownCounter1, bounceUpDownCounter2, bounceUpDownCounter3;

	public GameObject CameraObject;
	Camera cameraObject;
	
		//FLASHING REEL CODE - REPEAT-TRY-TRY AGAIN
		private bool flashFruitReel1bool;
		private bool flashFruitReel2bool;
		private bool flashFruitReel3bool;
		//TRAIL STOPPA
		private float trailStoppaTimer;
		private int trailStoppaRandom;
		private int trailStoppaPos;
		private bool trailStoppaFlashBool;
		//CASH-TRAIL
		public GameObject[] CashTrail;
		private UnityEngine.UI.Image[] cashTrailImage;
		private float cashTrailTimer;
		private int cashTrail;
	 	private int cashTrailTemp;
		private bool cashTrailWinBool;   
		private int cashTrailRandom;
		//cash trail HILO
		private bool cashTrailHiLoWinBool = true;
	    private int cashTrailHiLoRandom;
	    private float cashTrailGambleSpeed = 1f;
	
	//FEATURE IMAGE
	public GameObject[] FeatureImage;
	private UnityEngine.UI.Image[] featureImage;
	private int feature;
	private float featureTimer;
	public bool reelSkillStopped;
	public int reelSkillCount; 
	//EXTRA EXTRAS
	public float winValue1 = 1f;
	public float winValue2 = 1.2f;
	public float winValue3 = 1.4f;
	public float winValue4 = 1.6f;
	public float winValue5 = 2f;
	public float winValue6 = 2.4f;
	public float winValue7 = 3f;
	public float winValue8 = 3.6f;
	public float winValue9 = 5f;
	public float winValue10 = 10f;
	public float skillCashTimer;
	public int skillCashCount;
	public bool skillCashMovingUp = true;
	public float skillCashSpeed = 1f;
	public int skillCashWinAmount = 1;
	public float skillCashTimerMax = 1f;
	public float twoWayNudgesTimer;
	public float twoWayNudgesStartTimer;
	public int twoWayNudgesAmount = 1;
	public int twoWayNudgesRandom = 1;
	public bool cashBankBool;
	public float cashBankToAdd;
	public int cashBankRandom;
	public bool cashBankWon;
	//jackpot and erruption  animate nudgwa lil bit
	public bool jackpotAnimStarted;
	public float JackpotNudgeAnimationTimer;
	     
	//cash trail lose timer
	     private float cashTrailLoseTimer;
	     private bool reelSpinForFeatureStart;
	     /// <summary>
	     /// Ten entries, the same count as the bonus fruit images Start resolves.
	     /// </summary>
	     private int[] bonusFruits = new int[10];
		 public GameObject[] BonusFruitImage;
		 private UnityEngine.UI.Image[] bonusFruitImage;
	    private int repeatTextRandom;
	    private int repeatChance;
	    private int repeatWins;
	    /// <summary>
	    /// Eleven variants; after the bare word, padding grows in steps of five spaces up to 25,
	    /// alternating between the left and right of the word.
	    /// </summary>
	    private string[] repeatYesText = new string[]{"REPEAT","     REPEAT","REPEAT     ","          REPEAT","REPEAT          ","               REPEAT","REPEAT               ","                    REPEAT","REPEAT                    ",
	        "                         REPEAT","REPEAT                         "};
	    private string[] repeatNoText = new string[]{"NO","     NO","NO     ","          NO","NO          ","               NO","NO               ","                    NO","NO                    ",
	        "                                 NO","NO                          "};
	    private float pauseTimer;


	/// <summary>
	/// Unity calls Start once, before this behaviour's first Update, so every GetComponent lookup
	/// below finishes before frame logic runs; each referenced GameObject must be assigned in the
	/// inspector, or the lookup throws on a null reference.
	/// </summary>
	void Start () {
		// Explicitly cleared at startup, though a bool field already defaults to false.
		nudgingUpAndDown = false;
		cherry1 = Cherry1.GetComponent<Image> ();
		cherry2 = Cherry2.GetComponent<Image> ();
		cherry3 = Cherry3.GetComponent<Image> ();
		lemon1 = Lemon1.GetComponent<Image> ();
		lemon2 = Lemon2.GetComponent<Image> ();
		lemon3 = Lemon3.GetComponent<Image> ();
		orange1 = Orange1.GetComponent<Image> ();
		orange2 = Orange2.GetComponent<Image> ();
		orange3 = Orange3.GetComponent<Image> ();
		plum1 = Plum1.GetComponent<Image> ();
		plum2 = Plum2.GetComponent<Image> ();
		plum3 = Plum3.GetComponent<Image> ();
		waterMelon1 = WaterMelon1.GetComponent<Image> ();
		waterMelon2 = WaterMelon2.GetComponent<Image> ();
		waterMelon3 = WaterMelon3.GetComponent<Image> ();
		clover1 = Clover1.GetComponent<Image> ();
		clover2 = Clover2.GetComponent<Image> ();
		clover3 = Clover3.GetComponent<Image> ();
		bell1 = Bell1.GetComponent<Image> ();
		bell2 = Bell2.GetComponent<Image> ();
		bell3 = Bell3.GetComponent<Image> ();
		bar1 = Bar1.GetComponent<Image> ();
		bar2 = Bar2.GetComponent<Image> ();
		bar3 = Bar3.GetComponent<Image> ();
		seven1 = Seven1.GetComponent<Image> ();
		seven2 = Seven2.GetComponent<Image> ();
		seven3 = Seven3.GetComponent<Image> ();
		diamond1 = Diamond1.GetComponent<Image> ();
		diamond2 = Diamond2.GetComponent<Image> ();
		diamond3 = Diamond3.GetComponent<Image> ();
		// Called only after all thirty fruit icon Images are cached.
		FruitsWhite ();
		
		//SUPER HOLD VARS
		superHoldPos1 = 1;
		superHoldPos2 = 1;
		superHoldPos3 = 1;
		superHoldTimer = 0;
		superHoldNudgeDown1 = true;
		superHoldNudgeDown2 = true;
		superHoldNudgeDown3 = true;
		superHoldHold1 = false;
		superHoldHold2 = false;
		superHoldHold3 = false;
		superHoldPauseBool = false;
		// Assigned here rather than at declaration; 80 lies between spinLength2 (70) and
		// spinLength3 (90).
		autoWinSpinLength = 80;
		trailHeldText = TrailHeldText.GetComponent<Text> ();
		autoNudgeButton = AutoNudgeButton.GetComponent<Button> ();
		startButton = StartButton.GetComponent<Button> ();
		hold1Button = Hold1Button.GetComponent<Button> ();
		hold1ButtonText = Hold1ButtonText.GetComponent<Text> ();
		hold2Button = Hold2Button.GetComponent<Button> ();
		hold2ButtonText = Hold2ButtonText.GetComponent<Text> ();
		hold3Button = Hold3Button.GetComponent<Button> ();
		hold3ButtonText = Hold3ButtonText.GetComponent<Text> ();
		collectButton = CollectButton.GetComponent<Button> ();
		collectButtonText = CollectButtonText.GetComponent<Text> ();
		startButtonText = StartButtonText.GetComponent<Text> ();
		optionsButton = OptionsButton.GetComponent<Button> ();
		
		hiButton = HiButton.GetComponent<Button> ();
		loButton = LoButton.GetComponent<Button> ();
		lcdText = LCDText.GetComponent<Text> ();
		//NUDGE STUFF
		autoNudgeButtonText = AutoNudgeButtonText.GetComponent<Text> ();
		// The newline splits the label over two lines, AUTO above NUDGE.
		autoNudgeButtonText.text = "AUTO\nNUDGE";
		//ADS
		rateMyAppCanvas = RateMyAppCanvas.GetComponent<Canvas>();
		addPlaysButton = AddPlaysButton.GetComponent<Button> ();
		addPlaysText = AddPlaysText.GetComponent<Text> ();
		gameOverBankText = GameOverBankText.GetComponent<Text> ();
		gameOverHighScoreText = GameOverHighScoreText.GetComponent<Text> ();
		cameraObject = CameraObject.GetComponent<Camera> ();
		// The camera clears to its solid background color each frame instead of a skybox.
		cameraObject.clearFlags = CameraClearFlags.SolidColor;
		
		reelHighlight = new UnityEngine.UI.Image[9];
		// Reads ReelHighlight[0] to [8]; a shorter inspector array throws IndexOutOfRangeException
		// here.
		for (int i = 0; i < 9; i ++) {
			reelHighlight[i] = ReelHighlight[i].GetComponent<UnityEngine.UI.Image> ();
			reelHighlight[i].color = alphaFull;
		}
		nudgesImage = new UnityEngine.UI.Image[5];
		for (int i = 0; i < 5; i ++) {
			nudgesImage[i] = NudgesImage[i].GetComponent<UnityEngine.UI.Image> ();
			nudgesImage[i].color = redDark;
		}			
		// The title uses the same redDark as the five nudge images. Right after this, the saved
		// high score is loaded; PlayerPrefs.GetFloat returns 0 when no HighScore key exists, so a
		// first run starts from 0.
		nudgesTitleImage = NudgesTitleImage.GetComponent<UnityEngine.UI.Image> ();
		nudgesTitleImage.color = redDark;
		//GET HIGH SCORE
		GameControllerScript.highScore = PlayerPrefs.GetFloat ("HighScore");
		
		// Each reel's icon array and fruit array hold exactly 26 entries, so Reel1Icon through
		// Reel3Icon and reel1 through reel3 each need at least 26 elements.
		reel1Icon = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel1Icon[i] = Reel1Icon[i].GetComponent<SpriteRenderer> ();
			reel1Icon[i].color = white;
		}
		reel2Icon = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel2Icon[i] = Reel2Icon[i].GetComponent<SpriteRenderer> ();
			reel2Icon[i].color = white;
		}
		reel3Icon = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel3Icon[i] = Reel3Icon[i].GetComponent<SpriteRenderer> ();
			reel3Icon[i].color = white;
		}
		//LOAD THE FRUIT STATE ARRAYS
		reel1Fruits = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel1Fruits[i] = reel1[i].GetComponent<SpriteRenderer> ();
			reel1Fruits[i].color = white;
		}
		
		reel2Fruits = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel2Fruits[i] = reel2[i].GetComponent<SpriteRenderer> ();
			reel2Fruits[i].color = white;
		}
		
		reel3Fruits = new SpriteRenderer[26];
		for (int i = 0; i < 26; i ++) {
			reel3Fruits[i] = reel3[i].GetComponent<SpriteRenderer> ();
			reel3Fruits[i].color = white;
		}
		
		// Eleven feature-trail images, all starting dark red.
		featureTrail = new UnityEngine.UI.Image[11];
		for (int i = 0; i < 11; i ++) {
			featureTrail[i] = FeatureTrail[i].GetComponent<UnityEngine.UI.Image> ();
			featureTrail[i].color = redDark;
		}
		//TRAIL HELD TEXT
		trailHeldText.color = alphaFull;
		
		// Thirteen cash-trail images are each colored redLight.
		cashTrailImage = new UnityEngine.UI.Image[13];
		for (int i = 0; i < 13; i ++) {
			cashTrailImage[i] = CashTrail[i].GetComponent<UnityEngine.UI.Image> ();
			cashTrailImage[i].color = redLight;
			// Inside the loop this targets index 0 on every pass, so the first image always gets
			// SetTransparency(0) after its redLight color, while indices 1 to 12 keep plain
			// redLight.
			cashTrailImage[0].SetTransparency(0);
		}
		
		bonusFruitImage = new UnityEngine.UI.Image[10];
		for (int i = 0; i < 10; i ++) {
			bonusFruitImage[i] = BonusFruitImage[i].GetComponent<UnityEngine.UI.Image> ();
			// Every one of the ten bonus fruit images gets SetTransparency with 0.2.
			bonusFruitImage[i].SetTransparency(0.2f);
		}
		//buttons - colors
		hiloText = HiLoText.GetComponent<Text> ();
		
		// The add-plays and options buttons get the violet redDarkish; the hold, collect,
		// auto-nudge, hi and lo buttons get redDark; the start and streak button colors are left
		// as they are.
		addPlaysButton.image.color = redDarkish;
		optionsButton.image.color = redDarkish;
		hold1Button.image.color = redDark;
		hold2Button.image.color = redDark;
		hold3Button.image.color = redDark;
		collectButton.image.color = redDark;
		autoNudgeButton.image.color = redDark;
		hiButton.image.color = redDark;
		loButton.image.color = redDark;
		
		//CENTRE REEL DECAL
		reelOutline = ReelOutline.GetComponent<UnityEngine.UI.Image> ();
		hiloOutline = HiLoOutline.GetComponent<UnityEngine.UI.Image> ();
		// The reel outline is yellow and the hi/lo outline pure red.
		reelOutline.color = yellow;
		hiloOutline.color = redLight;
		cashFlashText1 = CashFlashText1.GetComponent<Text> ();
		cashFlashText2 = CashFlashText2.GetComponent<Text> ();
		cashFlashText3 = CashFlashText3.GetComponent<Text> ();
		// The streak button is cached last, after every color assignment above.
		streakButton = StreakButton.GetComponent<Button> ();
		
		
	}
}
