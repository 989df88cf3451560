/*
 * Runs the UI for a trail bonus board. When the scene starts, Start turns each GameObject dragged
 * in through the inspector into the one UI component the rest of the class works with: a Text,
 * Button, Image or CanvasGroup. It keeps these in private fields and in fixed-size arrays, and
 * gives each light and picture its starting transparency. It also loads the saved cash bank from
 * PlayerPrefs and shows it in pounds. The public fields under the script references are shared
 * with other scripts. The private timers, counters, flags and lookup tables hold the game state
 * and all start at their declared defaults.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 
/// The controller script for the Trail Game
/// 
/// </summary>

public partial class TrailControllerScript : MonoBehaviour {

    //INSPECTOR OBJECTS AND THEIR COMPONENTS
    public GameObject   CashBankText;
    /// <summary>
    /// Each private component field pairs with the public GameObject above it and is filled only in
    /// Start. Until Start has run it is null, and reading a member such as text through it throws a
    /// NullReferenceException.
    /// </summary>
    private Text cashBankText;
    public GameObject   CashGamblerText1;
    private Text cashGamblerText1;
    public GameObject   CashGamblerText2;
    private Text cashGamblerText2;
    public GameObject   CashGamblerText3;
    private Text cashGamblerText3;
    public GameObject   CashShotsCanvasGroup;
    /// <summary>
    /// A CanvasGroup's alpha applies to all of its children at once. So the whole cash shots panel
    /// can be faded with one value instead of touching each of its fifteen lights.
    /// </summary>
    private CanvasGroup cashShotsCanvasGroup;
    public GameObject   CollectButton;
    private Button collectButton;
    public GameObject   ExtraLifeText;
    /// <summary>
    /// Start fetches an Image component here, not a Text, so the object assigned to ExtraLifeText
    /// must carry an Image.
    /// </summary>
    private Image extraLifeText;
    public GameObject   FeatureNudgesText;
    private Text featureNudgesText;
    public GameObject   FeatureShotsCanvasGroup;
    private CanvasGroup featureShotsCanvasGroup;
    public GameObject   HiButton;
    private Button hiButton;
    public GameObject   HiLoText;
    private Text hiloText;
    public GameObject   Hold1Button;
    private Button hold1Button;
    public GameObject   Hold1Text;
    private Text hold1Text;
    public GameObject   Hold2Button;
    private Button hold2Button;
    public GameObject   Hold2Text;
    private Text hold2Text;
    public GameObject   Hold3Button;
    private Button hold3Button;
    public GameObject   Hold3Text;
    private Text hold3Text;
    public GameObject   LoButton;
    private Button loButton;
    public GameObject   MegaStreakCanvasGroup;
    private CanvasGroup megaStreakCanvasGroup;
    public GameObject   OpenCoffinBGImage1;
    private Image openCoffinBGImage1;
    public GameObject   OpenCoffinBGImage2;
    private Image openCoffinBGImage2;
    public GameObject   OpenCoffinBGImage3;
    private Image openCoffinBGImage3;
    public GameObject   OpenCoffinClosedImage1;
    /// <summary>
    /// The closed coffins are read as Button components in Start, so each closed coffin object
    /// needs a Button rather than just an Image.
    /// </summary>
    private Button openCoffinClosedImage1;
    public GameObject   OpenCoffinClosedImage2;
    private Button openCoffinClosedImage2;
    public GameObject   OpenCoffinClosedImage3;
    private Button openCoffinClosedImage3;
    public GameObject   OpenCoffinImage1;
    private Image openCoffinImage1;
    public GameObject   OpenCoffinImage2;
    private Image openCoffinImage2;
    public GameObject   OpenCoffinImage3;
    private Image openCoffinImage3;
    public GameObject   ShotsText;
    private Text shotsText;
    public GameObject   StreakButton;
    private Button streakButton;
    public GameObject   SuperShots1CanvasGroup;
    private CanvasGroup superShots1CanvasGroup;
    public GameObject   SuperShots2CanvasGroup;
    private CanvasGroup superShots2CanvasGroup;
    public GameObject   SuperShots3CanvasGroup;
    private CanvasGroup superShots3CanvasGroup;
    public GameObject   SuperShots4CanvasGroup;
    private CanvasGroup superShots4CanvasGroup;
    public GameObject   TakeBonusButton;
    private Button takeBonusButton;
    public GameObject   TakeCashButton;
    private Button takeCashButton;
    public GameObject   TakeFeatureButton;
    private Button takeFeatureButton;
    /// <summary>
    /// Start sizes each private array to a fixed count and reads the matching inspector array from
    /// index 0 up to that count. An inspector array with fewer elements throws
    /// IndexOutOfRangeException, and any elements past the count are ignored.
    /// </summary>
    public GameObject[] BoardLightBG;
    private Image[] boardLightBG;
    public GameObject[] BoardLights1;
    private Image[] boardLights1;
    public GameObject[] BonusLights;
    private Image[] bonusLights;
    public GameObject[] CashLights;
    private Image[] cashLights;
    public GameObject[] CashShotsImage;
    private Image[] cashShotsImage;
    public GameObject[] FeatureLights;
    private Image[] featureLights;
    public GameObject[] FeatureShotsImage;
    private Image[] featureShotsImage;
    public GameObject[] FeatureSpinnerImage;
    private Image[] featureSpinnerImage;
    public GameObject[] HeartImages;
    private Image[] heartImages;
    public GameObject[] MegaStreakArrowImage;
    private Image[] megaStreakArrowImage;
    public GameObject[] MegaStreakCashImage;
    private Image[] megaStreakCashImage;
    public GameObject[] MoneyPickerButtons;
    private Button[] moneyPickerButtons;
    /// <summary>
    /// There are sixteen cash image groups, numbered 0 to 15, one for each money picker slot. Start
    /// reads exactly five images from each group.
    /// </summary>
    public GameObject[] MoneyPickerCashImage0;
    private Image[] moneyPickerCashImage0;
    public GameObject[] MoneyPickerCashImage1;
    private Image[] moneyPickerCashImage1;
    public GameObject[] MoneyPickerCashImage10;
    private Image[] moneyPickerCashImage10;
    public GameObject[] MoneyPickerCashImage11;
    private Image[] moneyPickerCashImage11;
    public GameObject[] MoneyPickerCashImage12;
    private Image[] moneyPickerCashImage12;
    public GameObject[] MoneyPickerCashImage13;
    private Image[] moneyPickerCashImage13;
    public GameObject[] MoneyPickerCashImage14;
    private Image[] moneyPickerCashImage14;
    public GameObject[] MoneyPickerCashImage15;
    private Image[] moneyPickerCashImage15;
    public GameObject[] MoneyPickerCashImage2;
    private Image[] moneyPickerCashImage2;
    public GameObject[] MoneyPickerCashImage3;
    private Image[] moneyPickerCashImage3;
    public GameObject[] MoneyPickerCashImage4;
    private Image[] moneyPickerCashImage4;
    public GameObject[] MoneyPickerCashImage5;
    private Image[] moneyPickerCashImage5;
    public GameObject[] MoneyPickerCashImage6;
    private Image[] moneyPickerCashImage6;
    public GameObject[] MoneyPickerCashImage7;
    private Image[] moneyPickerCashImage7;
    public GameObject[] MoneyPickerCashImage8;
    private Image[] moneyPickerCashImage8;
    public GameObject[] MoneyPickerCashImage9;
    private Image[] moneyPickerCashImage9;
    /// <summary>
    /// The highlight and base picker images each hold sixteen entries, one for each of the sixteen
    /// money picker buttons.
    /// </summary>
    public GameObject[] MoneyPickerHighlightImage;
    private Image[] moneyPickerHighlightImage;
    public GameObject[] MoneyPickerImage;
    private Image[] moneyPickerImage;
    public GameObject[] OpenCoffinCashImage1;
    private Image[] openCoffinCashImage1;
    public GameObject[] OpenCoffinCashImage2;
    private Image[] openCoffinCashImage2;
    public GameObject[] OpenCoffinCashImage3;
    private Image[] openCoffinCashImage3;
    public GameObject[] StreakImage;
    private Image[] streakImage;
    public GameObject[] SuperShotsLevel1Image;
    private Image[] superShotsLevel1Image;
    public GameObject[] SuperShotsLevel2Image;
    private Image[] superShotsLevel2Image;
    public GameObject[] SuperShotsLevel3Image;
    private Image[] superShotsLevel3Image;
    public GameObject[] SuperShotsLevel4Image;
    private Image[] superShotsLevel4Image;

    //SCRIPTS
    public ReelControllerScript reelController;
    public GameControllerScript gameController;
    public AchievementsScript achievementObject;
    public PoundGrabberScript poundGrabberObject;
    public FruitSplatScript fruitSplatObject;
    public WhackAFruitScript whackAFruitObject;

    //READ BY THE REEL CONTROLLER
    public float addingToBank;
    /// <summary>
    /// Start fills this from the PlayerPrefs key "CashBank". PlayerPrefs.GetFloat returns 0 when
    /// the key has never been saved, so a first run shows a bank of zero.
    /// </summary>
    public float cashBank;
    public int featurePickerAmount;
    public int featureStartAnimCount;
    public float featureStartTimer;
    public bool nudgeTimerBool;
    public bool stepToNearestWin;
    public int streak;
    public bool superFeature;

    //FEATURE SELECT UI
    private Image[] featureImage;
    /// <summary>
    /// Start does not create these two arrays, so they stay null until something assigns them.
    /// </summary>
    private Text[] featureText;

    //COLORS
    private Color blueDark = new Color(0f, 0f, 1f);
    private Color blueLight = new Color(0f, 0.7f, 1f);
    private Color blueLightCash = new Color(0.5f, 0.85f, 1f);
    private Color buttonDark = new Color(0.6f, 0f, 0f);
    private Color buttonLight = new Color(1f, 0f, 0f);
    private Color greenDark = new Color(0f, 0.5f, 0f);
    private Color greenLight = new Color(0f, 1f, 0f);
    /// <summary>
    /// invisible keeps white's RGB but has alpha 0, and white2 is white at half alpha. Tinting with
    /// either fades a graphic without changing its hue.
    /// </summary>
    private Color invisible = new Color(1f, 1f, 1f, 0f);
    private Color orange = new Color(1f, 0.5f, 0f);
    private Color purpleDark = new Color(1f, 0f, 1f);
    private Color purpleLight = new Color(1f, 0.7f, 1f);
    /// <summary>
    /// red, redLight and buttonLight hold identical values, and redDark equals buttonDark. Each is
    /// still a separate field, so editing one leaves the others as they are.
    /// </summary>
    private Color red = new Color(1f, 0f, 0f, 1f);
    private Color redDark = new Color(0.6f, 0f, 0f);
    private Color redLight = new Color(1f, 0f, 0f);
    private Color white = new Color(1f, 1f, 1f, 1f);
    private Color white2 = new Color(1f, 1f, 1f, 0.5f);
    private Color yellow = new Color(1f, 1f, 0f);

    //STATE
    private float addingRedToShotsTimer;
    /// <summary>
    /// Only addingToTrailsSpeed, flashTimerMax and spinLength are given non-zero initial values.
    /// Every other number here starts at 0 and every bool at false, by C# field defaults.
    /// </summary>
    private float addingToTrailsSpeed = 30f;
    private float addingToTrailTimer;
    private float ashCloudTimer;
    private float cashGamblerAmount1;
    private float cashGamblerAmount2;
    private float cashGamblerAmount3;
    private float cashGamblerSpeed;
    private float cashGamblerTimer;
    private float cashOrBustTimer;
    private float cashOrBustTimerMax;
    private float cashPulseTimer;
    private float cashShotsTimer;
    private float delayTimer;
    private float eruptionTimer;
    private float fadeTimer;
    private float fastFlashTimer;
    private float featureSelectFlashTimer;
    private float featureSelectTimer;
    private float featureSpinnerTimer;
    private float featureSpinnerTimerMax;
    private float flashTimer;
    private float flashTimerMax = 1f;
    private float gameOverTimer;
    private float hiloCashTimer;
    private float idleStartTimerFeature;
    private float lcdFlashTimer;
    private float magmaTimer;
    private float megaStreakTimer;
    private float megaStreakWinnings;
    private float megaStreakWinningsToAdd;
    private float moneyPickerTimer;
    private float movingTimer;
    private float movingTimerMax;
    private float openCoffinTimer;
    private float pauseTimer;
    private float questionStopTimer;
    private float questionTimer;
    private float skillContinueStart;
    private float skillContinueTimer;
    private float startCashBankTimer;
    private float stoppaStartTimer;
    private float stoppaTimer;
    private float thunderstormTimer;
    /// <summary>
    /// Start sets this to 1 before anything else reads it.
    /// </summary>
    private int activeBoard;
    private int addingExtraLife;
    private int addingToBlue;
    private int addingToBlueSuper;
    private int addingToBonus;
    private int addingToHearts;
    private int addingToMatrix;
    private int addingToPounds;
    private int addingToRed;
    private int addingToRedSuper;
    private int addingToStreak;
    private int addingToTrailCounter;
    private int addingToTrailCounterAbove;
    private int blueTrail;
    private int blueTrailSuper;
    private int board1Pos;
    private int board2Pos;
    private int bonus;
    private int cashGamblerLives;
    private int cashOrBustCounter;
    private int cashOrBustValue;
    private int cashPulseAmount;
    private int cashPulseMaxAmount;
    private int cashPulseTempMax;
    private int cashShots;
    private int cashShotsNumber;
    private int cashShotsRedToAdd;
    private int cashShotsUsed;
    private int currentSpin;
    private int eruptionCounter;
    private int featureNudges;
    private int featureShots;
    private int featureShotsNumber;
    private int featureShotsRedToAdd;
    private int featureShotsUsed;
    private int featureSpinnerAmount;
    private int featureSpinnerSpins;
    private int featureType;
    private int fissureVentCount;
    private int fissureVentLives;
    private int fissureVentRandom;
    private int fissureVentRandomTarget;
    private int hearts;
    private int hiLoNumber;
    private int hiLoRandom;
    private int invincibleMove;
    private int jackpotTrailLight1;
    private int jackpotTrailLight2;
    private int jackpotTrailLight3;
    private int jackpotTrailLight4;
    private int lives;
    private int megaStreakNumber;
    private int moneyPickerPicked;
    private int moneyPickerPicks;
    private int moving;
    private int numberOfMoves;
    private int openCoffinAmount1;
    private int openCoffinAmount2;
    private int openCoffinAmount3;
    private int openCoffinPicked;
    private int pounds;
    private int previousHiLoNumber;
    private int questionType;
    private int randomNumber;
    private int redTrail;
    private int redTrailSuper;
    private int skillContinueCount;
    private int spinLength = 35;
    private int stoppaPosition;
    private int superShots;
    private int superShotsLevel;
    private int superShotsNumber;
    private int superShotsUsed;
    private int thunderstormAmount1;
    private int thunderstormAmount2;
    private int thunderstormAmount3;
    private int thunderstormAmount4;
    private bool cashGamblerBool;
    private bool cashGamblerStarted;
    private bool cashPulseUp;
    private bool extraLife;
    private bool gambleHi;
    private bool hiloCashBool;
    private bool hiloForceLoseBool;
    private bool hiloForceWinBool;
    private bool hiloForceWinHiBool;
    private bool hiloForceWinLoBool;
    private bool invincible;
    private bool lastShotBool;
    private bool showCashShots;
    private bool showFeatureShots;
    private bool showMegaStreak;
    private bool showSuperShots1;
    private bool showSuperShots2;
    private bool showSuperShots3;
    private bool showSuperShots4;
    private bool skillContinueCountingUp;
    private bool superBool;
    /// <summary>
    /// This is an identity table 0..15, one entry for each of the sixteen board lights that Start
    /// loads into boardLights1.
    /// </summary>
    private int[] board1Type = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
    /// <summary>
    /// cashShotsActive and cashShotsRed share their length of 15 with cashShotsValue and with the
    /// fifteen cashShotsImage lights. That lets one index address a shot's flag, its red marker,
    /// its value and its light.
    /// </summary>
    private int[] cashShotsActive = new int[15];
    private int[] cashShotsRed = new int[15];
    /// <summary>
    /// The values rise steadily from 1 at index 0 to 100 at index 14. For example, index 9 gives 15
    /// and index 12 gives 30.
    /// </summary>
    private int[] cashShotsValue = { 1, 2, 3, 4, 5, 6, 8, 10, 12, 15, 20, 25, 30, 50, 100 };
    /// <summary>
    /// The length 11 matches the eleven featureShotsImage lights loaded in Start.
    /// </summary>
    private int[] featureShotsActive = new int[11];
    private int[] featureShotsRed = new int[11];
    /// <summary>
    /// This array is not allocated here or in Start, so it is null until assigned.
    /// </summary>
    private int[] invincibleMoveNumber;
    /// <summary>
    /// megaStreakActive, megaStreakValue, megaStreakCashImage and megaStreakArrowImage all have 20
    /// entries, so a single streak index lines up across all four.
    /// </summary>
    private int[] megaStreakActive = new int[20];
    /// <summary>
    /// The table has sixteen entries, one per picker slot: four 0s, four 1s, three 2s, three 3s and
    /// two 4s, adding up to 27.
    /// </summary>
    private int[] moneyPickerAmounts = { 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4 };
    /// <summary>
    /// The length 6 matches each of the four super shots level image arrays, which Start reads as
    /// six lights apiece.
    /// </summary>
    private int[] superShotsActive = new int[6];
    /// <summary>
    /// The multipliers never decrease along the table. They start at 1 for indexes 0 to 2 and end
    /// at 20 and then 50 for the last two.
    /// </summary>
    private float[] megaStreakValue = { 1f, 1f, 1f, 2f, 2f, 2f, 3f, 3f, 3f, 4f, 4f, 5f, 5f, 6f, 8f, 10f, 12f, 15f, 20f, 50f };
    /// <summary>
    /// This holds sixteen cash values, one per picker slot, and all start at 0 because the array is
    /// only allocated here.
    /// </summary>
    private float[] moneyPickerCashValues = new float[16];
    /// <summary>
    /// There are seven entries, so valid indexes run from 0 to 6.
    /// </summary>
    private string[] questionText = { "QUESTION 1", "QUESTION 2", "QUESTION 3", "QUESTION 4", "QUESTION 5", "QUESTION 6", "QUESTION 7" };

    // Use this for initialization
    void Start()
    {


        // Get the canvaasgroup for the cash shots to handle the transparency #Boards
        cashShotsCanvasGroup = CashShotsCanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the feature shots to handle the transparency #Boards
        featureShotsCanvasGroup = FeatureShotsCanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 1 shots to handle the transparency #Boards
        superShots1CanvasGroup = SuperShots1CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 2 shots to handle the transparency #Boards
        superShots2CanvasGroup = SuperShots2CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 3 shots to handle the transparency #Boards
        superShots3CanvasGroup = SuperShots3CanvasGroup.GetComponent<CanvasGroup>();

        // Get the canvaasgroup for the level 4 shots to handle the transparency #Boards
        superShots4CanvasGroup = SuperShots4CanvasGroup.GetComponent<CanvasGroup>();


        // Start runs once, before the first Update. GetComponent returns null when the object
        // lacks the requested component, and that problem only shows up later when the null field
        // is first used.
        megaStreakCanvasGroup = MegaStreakCanvasGroup.GetComponent<CanvasGroup>();



        // The flag is reset on every scene load because it is a public field that other scripts
        // read.
        superFeature = false;

        // Zeroing this timer makes any bank-related timing start fresh from scene load.
        startCashBankTimer = 0;

        // Board 1 is the active board at the start.
        activeBoard = 1;

        // Set the cash bank value
        cashBank = PlayerPrefs.GetFloat("CashBank");

        // The Text component has to be fetched before the next line writes to it, or that write
        // throws.
        cashBankText = CashBankText.GetComponent<Text>();

        // F2 always prints two decimal places. A bank of 12.5 shows as "£12.50", and a bank of 0
        // shows as "£0.00".
        cashBankText.text = "£" + cashBank.ToString("F2");

        // The three hold buttons are cached here, and their captions are fetched further down into
        // hold1Text to hold3Text.
        hold1Button = Hold1Button.GetComponent<Button>();



        hold2Button = Hold2Button.GetComponent<Button>();



        hold3Button = Hold3Button.GetComponent<Button>();



        takeCashButton = TakeCashButton.GetComponent<Button>();



        takeFeatureButton = TakeFeatureButton.GetComponent<Button>();


        takeBonusButton = TakeBonusButton.GetComponent<Button>();



        hiButton = HiButton.GetComponent<Button>();



        loButton = LoButton.GetComponent<Button>();





        // These are the caption texts paired with the three hold buttons fetched above.
        hold1Text = Hold1Text.GetComponent<Text>();



        hold2Text = Hold2Text.GetComponent<Text>();



        hold3Text = Hold3Text.GetComponent<Text>();




        hiloText = HiLoText.GetComponent<Text>();



        featureNudgesText = FeatureNudgesText.GetComponent<Text>();




        // There are three separate text fields, matching the three cash gambler amounts kept in
        // state.
        cashGamblerText1 = CashGamblerText1.GetComponent<Text>();




        cashGamblerText2 = CashGamblerText2.GetComponent<Text>();



        cashGamblerText3 = CashGamblerText3.GetComponent<Text>();




        // The collect button is only cached here and is left in whatever state the scene gave it.
        collectButton = CollectButton.GetComponent<Button>();




        // Sixteen picker buttons are expected, and slot i matches index i in moneyPickerAmounts
        // and moneyPickerCashValues.
        moneyPickerButtons = new Button[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerButtons[i] = MoneyPickerButtons[i].GetComponent<Button>();

            // This sets Behaviour.enabled on the Button component, which is separate from its
            // interactable flag. A disabled Button component does not react to clicks.
            moneyPickerButtons[i].enabled = true;
        }





        moneyPickerImage = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerImage[i] = MoneyPickerImage[i].GetComponent<Image>();
            // Picker images, highlights and cash images all start with SetTransparency(0). Board,
            // feature, cash, heart, bonus, shot and streak lights start at 0.5, and the
            // mega-streak cash images and spinner images start at 1.
            moneyPickerImage[i].SetTransparency(0);

        }


        moneyPickerHighlightImage = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            moneyPickerHighlightImage[i] = MoneyPickerHighlightImage[i].GetComponent<Image>();
            moneyPickerHighlightImage[i].SetTransparency(0);

        }


        // Each picker slot gets its own five-image cash array. Slots 1 to 15 are loaded first and
        // slot 0 last, and since every loop writes only its own array, the order does not matter.
        moneyPickerCashImage1 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage1[i] = MoneyPickerCashImage1[i].GetComponent<Image>();
            moneyPickerCashImage1[i].SetTransparency(0);

        }

        moneyPickerCashImage2 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage2[i] = MoneyPickerCashImage2[i].GetComponent<Image>();
            moneyPickerCashImage2[i].SetTransparency(0);

        }


        moneyPickerCashImage3 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage3[i] = MoneyPickerCashImage3[i].GetComponent<Image>();
            moneyPickerCashImage3[i].SetTransparency(0);

        }


        moneyPickerCashImage4 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage4[i] = MoneyPickerCashImage4[i].GetComponent<Image>();
            moneyPickerCashImage4[i].SetTransparency(0);

        }


        moneyPickerCashImage5 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage5[i] = MoneyPickerCashImage5[i].GetComponent<Image>();
            moneyPickerCashImage5[i].SetTransparency(0);

        }


        moneyPickerCashImage6 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage6[i] = MoneyPickerCashImage6[i].GetComponent<Image>();
            moneyPickerCashImage6[i].SetTransparency(0);

        }


        moneyPickerCashImage7 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage7[i] = MoneyPickerCashImage7[i].GetComponent<Image>();
            moneyPickerCashImage7[i].SetTransparency(0);

        }


        moneyPickerCashImage8 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage8[i] = MoneyPickerCashImage8[i].GetComponent<Image>();
            moneyPickerCashImage8[i].SetTransparency(0);

        }


        moneyPickerCashImage9 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage9[i] = MoneyPickerCashImage9[i].GetComponent<Image>();
            moneyPickerCashImage9[i].SetTransparency(0);

        }


        moneyPickerCashImage10 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage10[i] = MoneyPickerCashImage10[i].GetComponent<Image>();
            moneyPickerCashImage10[i].SetTransparency(0);

        }


        moneyPickerCashImage11 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage11[i] = MoneyPickerCashImage11[i].GetComponent<Image>();
            moneyPickerCashImage11[i].SetTransparency(0);

        }


        moneyPickerCashImage12 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage12[i] = MoneyPickerCashImage12[i].GetComponent<Image>();
            moneyPickerCashImage12[i].SetTransparency(0);

        }


        moneyPickerCashImage13 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage13[i] = MoneyPickerCashImage13[i].GetComponent<Image>();
            moneyPickerCashImage13[i].SetTransparency(0);

        }


        moneyPickerCashImage14 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage14[i] = MoneyPickerCashImage14[i].GetComponent<Image>();
            moneyPickerCashImage14[i].SetTransparency(0);

        }


        moneyPickerCashImage15 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage15[i] = MoneyPickerCashImage15[i].GetComponent<Image>();
            moneyPickerCashImage15[i].SetTransparency(0);

        }


        // Slot 0 follows the same five-image pattern as the other fifteen slots.
        moneyPickerCashImage0 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            moneyPickerCashImage0[i] = MoneyPickerCashImage0[i].GetComponent<Image>();
            moneyPickerCashImage0[i].SetTransparency(0);

        }




        // The three coffins are fetched as Button components while closed. The open picture,
        // background and cash images for each coffin are fetched as Images just below.
        openCoffinClosedImage1 = OpenCoffinClosedImage1.GetComponent<Button>();



        openCoffinClosedImage2 = OpenCoffinClosedImage2.GetComponent<Button>();



        openCoffinClosedImage3 = OpenCoffinClosedImage3.GetComponent<Button>();

        openCoffinImage1 = OpenCoffinImage1.GetComponent<Image>();
        openCoffinImage2 = OpenCoffinImage2.GetComponent<Image>();
        openCoffinImage3 = OpenCoffinImage3.GetComponent<Image>();

        openCoffinBGImage1 = OpenCoffinBGImage1.GetComponent<Image>();
        openCoffinBGImage2 = OpenCoffinBGImage2.GetComponent<Image>();
        openCoffinBGImage3 = OpenCoffinBGImage3.GetComponent<Image>();

        // The open coffin pictures and their backgrounds start at transparency 0, unlike the
        // closed Buttons, which are left untouched.
        openCoffinImage1.SetTransparency(0);
        openCoffinImage2.SetTransparency(0);
        openCoffinImage3.SetTransparency(0);

        openCoffinBGImage1.SetTransparency(0);
        openCoffinBGImage2.SetTransparency(0);
        openCoffinBGImage3.SetTransparency(0);

        // Each of the three coffins has five cash images, the same count used for each money
        // picker slot.
        openCoffinCashImage1 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage1[i] = OpenCoffinCashImage1[i].GetComponent<Image>();
            openCoffinCashImage1[i].SetTransparency(0);

        }

        openCoffinCashImage2 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage2[i] = OpenCoffinCashImage2[i].GetComponent<Image>();
            openCoffinCashImage2[i].SetTransparency(0);

        }

        openCoffinCashImage3 = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            openCoffinCashImage3[i] = OpenCoffinCashImage3[i].GetComponent<Image>();
            openCoffinCashImage3[i].SetTransparency(0);

        }




        // There are sixteen board lights at 0.5. Each has a matching background in boardLightBG
        // that starts at 0.
        boardLights1 = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            boardLights1[i] = BoardLights1[i].GetComponent<Image>();
            boardLights1[i].SetTransparency(0.5f);

        }

        boardLightBG = new Image[16];

        for (int i = 0; i < 16; i++)
        {
            boardLightBG[i] = BoardLightBG[i].GetComponent<Image>();
            boardLightBG[i].SetTransparency(0);
        }


        // The feature lights and the cash lights are both sets of eleven, loaded the same way.
        featureLights = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            featureLights[i] = FeatureLights[i].GetComponent<Image>();
            featureLights[i].SetTransparency(0.5f);

        }


        cashLights = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            cashLights[i] = CashLights[i].GetComponent<Image>();
            cashLights[i].SetTransparency(0.5f);

        }

        // Three hearts start at 0.5, and the extra-life graphic below starts at 0.
        heartImages = new Image[3];

        for (int i = 0; i < 3; i++)
        {
            heartImages[i] = HeartImages[i].GetComponent<Image>();
            heartImages[i].SetTransparency(0.5f);

        }

        extraLifeText = ExtraLifeText.GetComponent<Image>();
        extraLifeText.SetTransparency(0);




        // There are five bonus lights, all starting at 0.5 like the other trail lights.
        bonusLights = new Image[5];

        for (int i = 0; i < 5; i++)
        {
            bonusLights[i] = BonusLights[i].GetComponent<Image>();

            bonusLights[i].SetTransparency(0.5f);

        }


        // Cash shots lights
        cashShotsImage = new Image[15];

        // The fifteen cash shot lights line up with cashShotsValue, cashShotsActive and
        // cashShotsRed.
        for (int i = 0; i < 15; i++)
        {
            cashShotsImage[i] = CashShotsImage[i].GetComponent<Image>();

            cashShotsImage[i].SetTransparency(0.5f);

        }

        // Feature shots lights
        featureShotsImage = new Image[11];

        for (int i = 0; i < 11; i++)
        {
            featureShotsImage[i] = FeatureShotsImage[i].GetComponent<Image>();

            featureShotsImage[i].SetTransparency(0.5f);

        }

        // Super shots level 1 lights
        superShotsLevel1Image = new Image[6];

        // Each of the four super shots levels has six lights, matching the length of
        // superShotsActive.
        for (int i = 0; i < 6; i++)
        {
            superShotsLevel1Image[i] = SuperShotsLevel1Image[i].GetComponent<Image>();

            superShotsLevel1Image[i].SetTransparency(0.5f);

        }

        // Super shots level 2 lights
        superShotsLevel2Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel2Image[i] = SuperShotsLevel2Image[i].GetComponent<Image>();

            superShotsLevel2Image[i].SetTransparency(0.5f);

        }

        // Super shots level 3 lights
        superShotsLevel3Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel3Image[i] = SuperShotsLevel3Image[i].GetComponent<Image>();

            superShotsLevel3Image[i].SetTransparency(0.5f);

        }

        // Super shots level 4 lights
        superShotsLevel4Image = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            superShotsLevel4Image[i] = SuperShotsLevel4Image[i].GetComponent<Image>();

            superShotsLevel4Image[i].SetTransparency(0.5f);

        }





        // There are six streak lights at 0.5.
        streakImage = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            streakImage[i] = StreakImage[i].GetComponent<Image>();

            streakImage[i].SetTransparency(0.5f);

        }

        shotsText = ShotsText.GetComponent<Text>();
        // The shots readout starts blank instead of showing whatever text the scene was built
        // with.
        shotsText.text = string.Empty;

        // The twenty mega-streak cash images start at 1, while their twenty arrows start at 0.
        megaStreakCashImage = new Image[20];

        for (int i = 0; i < 20; i++)
        {
            megaStreakCashImage[i] = MegaStreakCashImage[i].GetComponent<Image>();

            megaStreakCashImage[i].SetTransparency(1);

        }

        megaStreakArrowImage = new Image[20];

        for (int i = 0; i < 20; i++)
        {
            megaStreakArrowImage[i] = MegaStreakArrowImage[i].GetComponent<Image>();

            megaStreakArrowImage[i].SetTransparency(0);

        }


        // The streak button is only cached here; its enabled state is left as the scene set it.
        streakButton = StreakButton.GetComponent<Button>();




        // The six spinner images start at 1, the same starting value as the mega-streak cash
        // images.
        featureSpinnerImage = new Image[6];

        for (int i = 0; i < 6; i++)
        {
            featureSpinnerImage[i] = FeatureSpinnerImage[i].GetComponent<Image>();

            featureSpinnerImage[i].SetTransparency(1);

        }
    }
}
